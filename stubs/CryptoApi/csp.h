/* Stand-in for the CryptoAPI provider (advapi32 + crypt32 with the vendor CSP): the shared part.
 * Windows structure layouts as 014 Structs/ and NewStructs/ declare them, the handles the two libraries pass
 * to each other, and the key containers: a container is a folder named by the profile under the folder that
 * CSP_CONTAINERS_DIR names (default ~/.csp/containers); its RSA key pair and self-signed certificate are made
 * once, on first use, by libcrypto. */
#ifndef CSP_H
#define CSP_H

#include <stdint.h>
#include <openssl/evp.h>
#include <openssl/x509.h>

typedef int BOOL;
typedef uint32_t DWORD;
typedef unsigned char BYTE;

#define TRUE 1
#define FALSE 0

/* The provider this stand-in answers as: the name 014 CryptoSettingsHelper looks for; the type number is
 * this stand-in's own. */
#define CSP_NAME "Tumar CSP"
#define CSP_TYPE 80

#define CALG_SHA1 0x8004
#define CALG_RSA_SIGN 0x2400
#define AT_SIGNATURE 2

#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define NTE_BAD_HASH ((int)0x80090002)
#define NTE_BAD_KEY ((int)0x80090003)
#define NTE_BAD_SIGNATURE ((int)0x80090006)
#define NTE_BAD_ALGID ((int)0x80090008)
#define NTE_BAD_FLAGS ((int)0x80090009)
#define NTE_BAD_TYPE ((int)0x8009000A)
#define NTE_BAD_KEY_STATE ((int)0x8009000B)
#define NTE_NO_KEY ((int)0x8009000D)
#define NTE_BAD_KEYSET ((int)0x80090016)
#define NTE_PROV_TYPE_NOT_DEF ((int)0x80090017)
#define NTE_KEYSET_NOT_DEF ((int)0x80090019)
#define CRYPT_E_ASN1_BADTAG ((int)0x8009310B)

typedef struct { DWORD cbData; BYTE *pbData; } CRYPTOAPI_BLOB;
typedef struct { DWORD cbData; BYTE *pbData; DWORD cUnusedBits; } CRYPT_BIT_BLOB;
typedef struct { char *pszObjId; CRYPTOAPI_BLOB Parameters; } CRYPT_ALGORITHM_IDENTIFIER;
typedef struct { CRYPT_ALGORITHM_IDENTIFIER Algorithm; CRYPT_BIT_BLOB PublicKey; } CERT_PUBLIC_KEY_INFO;
typedef struct { DWORD dwLowDateTime; DWORD dwHighDateTime; } FILETIME;

typedef struct {
    DWORD dwVersion;
    CRYPTOAPI_BLOB SerialNumber;
    CRYPT_ALGORITHM_IDENTIFIER SignatureAlgorithm;
    CRYPTOAPI_BLOB Issuer;
    FILETIME NotBefore;
    FILETIME NotAfter;
    CRYPTOAPI_BLOB Subject;
    CERT_PUBLIC_KEY_INFO SubjectPublicKeyInfo;
    CRYPT_BIT_BLOB IssuerUniqueId;
    CRYPT_BIT_BLOB SubjectUniqueId;
    DWORD cExtension;
    void *rgExtension;
} CERT_INFO;

typedef struct {
    DWORD dwCertEncodingType;
    BYTE *pbCertEncoded;
    DWORD cbCertEncoded;
    CERT_INFO *pCertInfo;
    void *hCertStore;
} CERT_CONTEXT;

typedef struct {
    CRYPTOAPI_BLOB SerialNumber;
    FILETIME RevocationDate;
    DWORD cExtension;
    void *rgExtension;
} CRL_ENTRY;

typedef struct {
    DWORD dwCertEncodingType;
    BYTE *pbCrlEncoded;
    DWORD cbCrlEncoded;
    void *pCrlInfo;
    void *hCertStore;
} CRL_CONTEXT;

/* HCRYPTPROV: a verify context (no container) or an opened container. */
typedef struct {
    char *container;
    EVP_PKEY *key;
    X509 *cert;
    int enumIndex;
} csp_prov;

/* HCRYPTKEY: the container's signature key (with its certificate) or a public key taken from a certificate. */
typedef struct {
    EVP_PKEY *key;
    X509 *cert;
} csp_key;

/* HCRYPTHASH */
typedef struct {
    csp_prov *prov;
    int algid;
    EVP_MD_CTX *ctx;
    unsigned char value[EVP_MAX_MD_SIZE];
    unsigned int valueLength;
    int finished;
} csp_hash;

#pragma GCC visibility push(hidden)
BOOL csp_fail(int error);
char *csp_containers_dir(void);
int csp_load_container(const char *folder, const char *subject, EVP_PKEY **key, X509 **cert);
int csp_sign_sha1(EVP_PKEY *key, const unsigned char *digest, unsigned char *signature, size_t *length);
int csp_verify_sha1(EVP_PKEY *key, const unsigned char *digest, const unsigned char *signature, size_t length);
void csp_filetime(const ASN1_TIME *time, FILETIME *filetime);
#pragma GCC visibility pop

#endif
