/* Stand-in for crypt32.dll, the functions 014 Api/CryptoApi.cs declares: certificate and CRL contexts made
 * from DER by libcrypto and laid out as CERT_CONTEXT / CERT_INFO / CRL_ENTRY (serial numbers little-endian,
 * times as FILETIME; certificate extensions are not listed), a certificate's public key imported as a key
 * handle of the advapi32 stand-in, and the OID table of the algorithms this provider uses. */
#include "csp.h"

#include <stdlib.h>
#include <string.h>
#include <uchar.h>
#include <openssl/objects.h>

#define CRYPT_OID_INFO_OID_KEY 1
#define CRYPT_OID_INFO_ALGID_KEY 3
#define CALG_RSA_KEYX 0xa400

typedef struct {
    DWORD cbSize;
    const char *pszOID;
    const char16_t *pwszName;
    DWORD dwGroupId;
    DWORD Algid;
    CRYPTOAPI_BLOB ExtraInfo;
} CRYPT_OID_INFO;

/* Hash (group 1), public key (group 3) and signature (group 4, whose Algid is the hash) algorithms. */
static const CRYPT_OID_INFO OidInfo[] = {
    {sizeof(CRYPT_OID_INFO), "1.3.14.3.2.26", u"sha1", 1, CALG_SHA1, {0, NULL}},
    {sizeof(CRYPT_OID_INFO), "1.2.840.113549.1.1.1", u"RSA", 3, CALG_RSA_KEYX, {0, NULL}},
    {sizeof(CRYPT_OID_INFO), "1.2.840.113549.1.1.5", u"sha1RSA", 4, CALG_SHA1, {0, NULL}},
};
#define OID_COUNT (sizeof OidInfo / sizeof OidInfo[0])

typedef struct {
    CERT_CONTEXT context;
    CERT_INFO info;
    X509 *x509;
} cert_context;

typedef struct {
    CRL_CONTEXT context;
    X509_CRL *crl;
    CRL_ENTRY entry;
} crl_context;

static void little_endian(const ASN1_INTEGER *value, CRYPTOAPI_BLOB *blob)
{
    int length = ASN1_STRING_length(value);
    const unsigned char *data = ASN1_STRING_get0_data(value);
    free(blob->pbData);
    blob->pbData = malloc(length ? length : 1);
    for (int i = 0; i < length; i++)
        blob->pbData[i] = data[length - 1 - i];
    blob->cbData = (DWORD)length;
}

static void algorithm(const X509_ALGOR *algor, CRYPT_ALGORITHM_IDENTIFIER *id)
{
    const ASN1_OBJECT *object;
    int type;
    const void *value;
    char oid[128];
    X509_ALGOR_get0(&object, &type, &value, algor);
    OBJ_obj2txt(oid, sizeof oid, object, 1);
    id->pszObjId = strdup(oid);
    if (type != V_ASN1_UNDEF) {
        ASN1_TYPE *parameters = ASN1_TYPE_new();
        ASN1_TYPE_set1(parameters, type, value);
        unsigned char *der = NULL;
        int length = i2d_ASN1_TYPE(parameters, &der);
        id->Parameters.pbData = malloc(length);
        memcpy(id->Parameters.pbData, der, length);
        id->Parameters.cbData = (DWORD)length;
        OPENSSL_free(der);
        ASN1_TYPE_free(parameters);
    }
}

static void name(const X509_NAME *x509Name, CRYPTOAPI_BLOB *blob)
{
    unsigned char *der = NULL;
    int length = i2d_X509_NAME(x509Name, &der);
    blob->pbData = malloc(length);
    memcpy(blob->pbData, der, length);
    blob->cbData = (DWORD)length;
    OPENSSL_free(der);
}

const CERT_CONTEXT *CertCreateCertificateContext(DWORD dwCertEncodingType, const BYTE *pbCertEncoded,
                                                 DWORD cbCertEncoded)
{
    const unsigned char *p = pbCertEncoded;
    X509 *x509 = pbCertEncoded ? d2i_X509(NULL, &p, cbCertEncoded) : NULL;
    if (!x509) {
        csp_fail(CRYPT_E_ASN1_BADTAG);
        return NULL;
    }
    cert_context *cert = calloc(1, sizeof *cert);
    cert->x509 = x509;
    cert->context.dwCertEncodingType = dwCertEncodingType;
    cert->context.pbCertEncoded = malloc(cbCertEncoded);
    memcpy(cert->context.pbCertEncoded, pbCertEncoded, cbCertEncoded);
    cert->context.cbCertEncoded = cbCertEncoded;
    cert->context.pCertInfo = &cert->info;

    CERT_INFO *info = &cert->info;
    const X509_ALGOR *signature;
    X509_get0_signature(NULL, &signature, x509);
    info->dwVersion = (DWORD)X509_get_version(x509);
    little_endian(X509_get0_serialNumber(x509), &info->SerialNumber);
    algorithm(signature, &info->SignatureAlgorithm);
    name(X509_get_issuer_name(x509), &info->Issuer);
    csp_filetime(X509_get0_notBefore(x509), &info->NotBefore);
    csp_filetime(X509_get0_notAfter(x509), &info->NotAfter);
    name(X509_get_subject_name(x509), &info->Subject);

    const unsigned char *key;
    int keyLength;
    X509_ALGOR *keyAlgorithm;
    X509_PUBKEY_get0_param(NULL, &key, &keyLength, &keyAlgorithm, X509_get_X509_PUBKEY(x509));
    algorithm(keyAlgorithm, &info->SubjectPublicKeyInfo.Algorithm);
    info->SubjectPublicKeyInfo.PublicKey.pbData = (BYTE *)key;
    info->SubjectPublicKeyInfo.PublicKey.cbData = (DWORD)keyLength;
    return &cert->context;
}

BOOL CertFreeCertificateContext(const CERT_CONTEXT *pCertContext)
{
    if (!pCertContext)
        return TRUE;
    cert_context *cert = (cert_context *)pCertContext;
    free(cert->context.pbCertEncoded);
    free(cert->info.SerialNumber.pbData);
    free(cert->info.SignatureAlgorithm.pszObjId);
    free(cert->info.SignatureAlgorithm.Parameters.pbData);
    free(cert->info.Issuer.pbData);
    free(cert->info.Subject.pbData);
    free(cert->info.SubjectPublicKeyInfo.Algorithm.pszObjId);
    free(cert->info.SubjectPublicKeyInfo.Algorithm.Parameters.pbData);
    X509_free(cert->x509);
    free(cert);
    return TRUE;
}

/* Tag, length and content; the content may already sit at out (it is moved along first). */
static size_t der(unsigned char *out, int tag, const unsigned char *content, size_t length)
{
    int bytes = length < 128 ? 0 : length > 0xffff ? 3 : length > 0xff ? 2 : 1;
    size_t n = 0;
    memmove(out + 2 + bytes, content, length);
    out[n++] = (unsigned char)tag;
    out[n++] = (unsigned char)(bytes ? (size_t)(0x80 | bytes) : length);
    for (int i = bytes - 1; i >= 0; i--)
        out[n++] = (unsigned char)(length >> (8 * i));
    return n + length;
}

/* The SubjectPublicKeyInfo is put back together as DER and read by libcrypto. */
BOOL CryptImportPublicKeyInfo(void *hCryptProv, DWORD dwCertEncodingType, const CERT_PUBLIC_KEY_INFO *pInfo,
                              csp_key **phKey)
{
    if (!pInfo || !pInfo->Algorithm.pszObjId)
        return csp_fail(ERROR_INVALID_PARAMETER);
    ASN1_OBJECT *object = OBJ_txt2obj(pInfo->Algorithm.pszObjId, 1);
    unsigned char *oid = NULL;
    int oidLength = object ? i2d_ASN1_OBJECT(object, &oid) : 0;
    ASN1_OBJECT_free(object);
    if (oidLength <= 0)
        return csp_fail(NTE_BAD_ALGID);
    size_t room = (size_t)oidLength + pInfo->Algorithm.Parameters.cbData + pInfo->PublicKey.cbData + 32;
    unsigned char *algorithmPart = malloc(room), *keyPart = malloc(room), *spki = malloc(room);
    memcpy(algorithmPart, oid, oidLength);
    memcpy(algorithmPart + oidLength, pInfo->Algorithm.Parameters.pbData, pInfo->Algorithm.Parameters.cbData);
    size_t n = der(algorithmPart, 0x30, algorithmPart, oidLength + pInfo->Algorithm.Parameters.cbData);
    keyPart[0] = (unsigned char)pInfo->PublicKey.cUnusedBits;
    memcpy(keyPart + 1, pInfo->PublicKey.pbData, pInfo->PublicKey.cbData);
    n += der(algorithmPart + n, 0x03, keyPart, pInfo->PublicKey.cbData + 1);
    size_t total = der(spki, 0x30, algorithmPart, n);
    const unsigned char *p = spki;
    EVP_PKEY *key = d2i_PUBKEY(NULL, &p, (long)total);
    OPENSSL_free(oid);
    free(algorithmPart);
    free(keyPart);
    free(spki);
    if (!key)
        return csp_fail(NTE_BAD_KEY);
    csp_key *handle = calloc(1, sizeof *handle);
    handle->key = key;
    *phKey = handle;
    return TRUE;
}

static const CRYPT_OID_INFO *find(DWORD keyType, const void *key, DWORD groupId)
{
    for (size_t i = 0; i < OID_COUNT; i++) {
        if (groupId && OidInfo[i].dwGroupId != groupId)
            continue;
        if ((keyType == CRYPT_OID_INFO_OID_KEY && strcmp(OidInfo[i].pszOID, key) == 0)
            || (keyType == CRYPT_OID_INFO_ALGID_KEY && OidInfo[i].Algid == *(const DWORD *)key))
            return &OidInfo[i];
    }
    return NULL;
}

const CRYPT_OID_INFO *CryptFindOIDInfo(DWORD dwKeyType, const void *pvKey, DWORD dwGroupId)
{
    return pvKey ? find(dwKeyType, pvKey, dwGroupId) : NULL;
}

const char *CertAlgIdToOID(DWORD dwAlgId)
{
    const CRYPT_OID_INFO *info = find(CRYPT_OID_INFO_ALGID_KEY, &dwAlgId, 0);
    return info ? info->pszOID : NULL;
}

DWORD CertOIDToAlgId(const char *pszObjId)
{
    const CRYPT_OID_INFO *info = pszObjId ? find(CRYPT_OID_INFO_OID_KEY, pszObjId, 0) : NULL;
    return info ? info->Algid : 0;
}

const CRL_CONTEXT *CertCreateCRLContext(DWORD dwCertEncodingType, const BYTE *pbCrlEncoded, DWORD cbCrlEncoded)
{
    const unsigned char *p = pbCrlEncoded;
    X509_CRL *x509Crl = pbCrlEncoded ? d2i_X509_CRL(NULL, &p, cbCrlEncoded) : NULL;
    if (!x509Crl) {
        csp_fail(CRYPT_E_ASN1_BADTAG);
        return NULL;
    }
    crl_context *crl = calloc(1, sizeof *crl);
    crl->crl = x509Crl;
    crl->context.dwCertEncodingType = dwCertEncodingType;
    crl->context.pbCrlEncoded = malloc(cbCrlEncoded);
    memcpy(crl->context.pbCrlEncoded, pbCrlEncoded, cbCrlEncoded);
    crl->context.cbCrlEncoded = cbCrlEncoded;
    return &crl->context;
}

BOOL CertFreeCRLContext(const CRL_CONTEXT *pCrlContext)
{
    if (!pCrlContext)
        return TRUE;
    crl_context *crl = (crl_context *)pCrlContext;
    free(crl->context.pbCrlEncoded);
    free(crl->entry.SerialNumber.pbData);
    X509_CRL_free(crl->crl);
    free(crl);
    return TRUE;
}

/* Succeeds either way; the entry is null when the certificate (its issuer and serial) is not in the list. */
BOOL CertFindCertificateInCRL(const CERT_CONTEXT *pCert, const CRL_CONTEXT *pCrlContext, DWORD dwFlags,
                              void *pvReserved, CRL_ENTRY **ppCrlEntry)
{
    if (!pCert || !pCrlContext || !ppCrlEntry)
        return csp_fail(ERROR_INVALID_PARAMETER);
    crl_context *crl = (crl_context *)pCrlContext;
    X509_REVOKED *revoked = NULL;
    *ppCrlEntry = NULL;
    if (X509_CRL_get0_by_cert(crl->crl, &revoked, ((cert_context *)pCert)->x509) && revoked) {
        little_endian(X509_REVOKED_get0_serialNumber(revoked), &crl->entry.SerialNumber);
        csp_filetime(X509_REVOKED_get0_revocationDate(revoked), &crl->entry.RevocationDate);
        *ppCrlEntry = &crl->entry;
    }
    return TRUE;
}
