/* Stand-in for the CryptoAPI provider (advapi32 + crypt32 with the vendor CSP): the part each library includes.
 * Windows structure layouts as 014 Structs/ and NewStructs/ declare them, the handles the two libraries pass
 * to each other, and the key containers: a container is a folder named by the profile under the folder that
 * CSP_CONTAINERS_DIR names (default ~/.csp/containers). It holds key.pem (the RSA key pair) and cert.cer (its
 * self-signed certificate, DER), both made once, the first time the container is opened; libcrypto does the
 * arithmetic. */
#ifndef CSP_H
#define CSP_H

#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <openssl/evp.h>
#include <openssl/pem.h>
#include <openssl/rand.h>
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

/* Mono reads errno as the last Win32 error of a call marked SetLastError. */
static inline BOOL csp_fail(int error)
{
    errno = error;
    return FALSE;
}

static inline char *csp_containers_dir(void)
{
    const char *dir = getenv("CSP_CONTAINERS_DIR");
    if (dir && *dir)
        return strdup(dir);
    const char *home = getenv("HOME");
    char *path = malloc(strlen(home ? home : "") + 32);
    sprintf(path, "%s/.csp/containers", home ? home : "");
    return path;
}

static inline char *csp_join(const char *folder, const char *name)
{
    char *path = malloc(strlen(folder) + strlen(name) + 2);
    sprintf(path, "%s/%s", folder, name);
    return path;
}

static inline X509 *csp_make_certificate(EVP_PKEY *key, const char *subject)
{
    X509 *cert = X509_new();
    unsigned char serial[8];
    RAND_bytes(serial, sizeof serial);
    serial[0] &= 0x7f;
    BIGNUM *bn = BN_bin2bn(serial, sizeof serial, NULL);
    BN_to_ASN1_INTEGER(bn, X509_get_serialNumber(cert));
    BN_free(bn);
    X509_set_version(cert, 2);
    X509_NAME *name = X509_get_subject_name(cert);
    X509_NAME_add_entry_by_txt(name, "CN", MBSTRING_UTF8, (const unsigned char *)subject, -1, -1, 0);
    X509_set_issuer_name(cert, name);
    X509_gmtime_adj(X509_getm_notBefore(cert), 0);
    X509_gmtime_adj(X509_getm_notAfter(cert), 10L * 365 * 24 * 3600);
    X509_set_pubkey(cert, key);
    if (!X509_sign(cert, key, EVP_sha1())) {
        X509_free(cert);
        return NULL;
    }
    return cert;
}

/* Reads the container's key and certificate, making both first when the folder has none. */
static inline int csp_load_container(const char *folder, const char *subject, EVP_PKEY **key, X509 **cert)
{
    char *keyPath = csp_join(folder, "key.pem"), *certPath = csp_join(folder, "cert.cer");
    int ok = 0;
    *key = NULL;
    *cert = NULL;
    FILE *f = fopen(keyPath, "r");
    if (f) {
        *key = PEM_read_PrivateKey(f, NULL, NULL, NULL);
        fclose(f);
        if ((f = fopen(certPath, "rb"))) {
            *cert = d2i_X509_fp(f, NULL);
            fclose(f);
        }
        ok = *key && *cert;
    } else if ((*key = EVP_PKEY_Q_keygen(NULL, NULL, "RSA", (size_t)2048))
               && (*cert = csp_make_certificate(*key, subject))) {
        char *tmp = csp_join(folder, ".key.tmp");
        mode_t old = umask(077);
        if ((f = fopen(tmp, "w"))) {
            ok = PEM_write_PrivateKey(f, *key, NULL, NULL, 0, NULL, NULL);
            ok = fclose(f) == 0 && ok && rename(tmp, keyPath) == 0;
        }
        umask(old);
        if (ok && (f = fopen(certPath, "wb"))) {
            ok = i2d_X509_fp(f, *cert);
            ok = fclose(f) == 0 && ok;
        } else {
            ok = 0;
        }
        free(tmp);
    }
    if (!ok) {
        EVP_PKEY_free(*key);
        X509_free(*cert);
        *key = NULL;
        *cert = NULL;
    }
    free(keyPath);
    free(certPath);
    return ok;
}

/* PKCS #1 v1.5 signature of a SHA-1 digest, big-endian as libcrypto gives it. */
static inline int csp_sign_sha1(EVP_PKEY *key, const unsigned char *digest, unsigned char *signature, size_t *length)
{
    EVP_PKEY_CTX *ctx = EVP_PKEY_CTX_new(key, NULL);
    int ok = ctx && EVP_PKEY_sign_init(ctx) > 0
             && EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) > 0
             && EVP_PKEY_CTX_set_signature_md(ctx, EVP_sha1()) > 0
             && EVP_PKEY_sign(ctx, signature, length, digest, 20) > 0;
    EVP_PKEY_CTX_free(ctx);
    return ok;
}

static inline int csp_verify_sha1(EVP_PKEY *key, const unsigned char *digest, const unsigned char *signature, size_t length)
{
    EVP_PKEY_CTX *ctx = EVP_PKEY_CTX_new(key, NULL);
    int ok = ctx && EVP_PKEY_verify_init(ctx) > 0
             && EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) > 0
             && EVP_PKEY_CTX_set_signature_md(ctx, EVP_sha1()) > 0
             && EVP_PKEY_verify(ctx, signature, length, digest, 20) == 1;
    EVP_PKEY_CTX_free(ctx);
    return ok;
}

/* FILETIME counts 100 ns from 1601-01-01 UTC. */
static inline void csp_filetime(const ASN1_TIME *time, FILETIME *filetime)
{
    struct tm tm;
    memset(&tm, 0, sizeof tm);
    ASN1_TIME_to_tm(time, &tm);
    uint64_t ticks = ((uint64_t)timegm(&tm) + 11644473600ULL) * 10000000ULL;
    filetime->dwLowDateTime = (DWORD)ticks;
    filetime->dwHighDateTime = (DWORD)(ticks >> 32);
}

#endif
