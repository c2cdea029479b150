/* Stand-in for advapi32.dll's CryptoAPI functions with the vendor CSP, as 014 Api/CryptoApi.cs declares them:
 * one provider (CSP_NAME, CSP_TYPE), key containers that are folders under CSP_CONTAINERS_DIR, SHA-1 hashing
 * and RSA signatures over it (the algorithm of the containers' certificates), signatures in CryptoAPI's
 * little-endian byte order. */
#include "csp.h"

#include <dirent.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <openssl/core_names.h>

#define CRYPT_VERIFYCONTEXT 0xF0000000u
#define PP_ENUMCONTAINERS 2
#define PP_NAME 4
#define PP_KEYEXCHANGE_PIN 0x20
#define PP_SIGNATURE_PIN 0x21
#define CRYPT_FIRST 1
#define PUBLICKEYBLOB 6
#define PRIVATEKEYBLOB 7
#define KP_CERTIFICATE 0x1a
#define HP_ALGID 1
#define HP_HASHVAL 2
#define HP_HASHSIZE 4
#define NTE_BAD_HASH_STATE ((int)0x8009000C)

static const char ProfilePrefix[] = "profile://";

/* The two-call pattern: no buffer asks for the size; a short buffer gets the size and ERROR_MORE_DATA. */
static BOOL copy_out(const void *data, DWORD size, BYTE *buffer, DWORD *length)
{
    if (!length)
        return csp_fail(ERROR_INVALID_PARAMETER);
    if (buffer && *length < size) {
        *length = size;
        return csp_fail(ERROR_MORE_DATA);
    }
    if (buffer)
        memcpy(buffer, data, size);
    *length = size;
    return TRUE;
}

static int is_container(const struct dirent *entry)
{
    return entry->d_name[0] != '.';
}

BOOL CryptEnumProviderTypes(DWORD dwIndex, void *pdwReserved, DWORD dwFlags, DWORD *pdwProvType, char *szTypeName,
                            DWORD *pcbTypeName)
{
    if (dwIndex > 0)
        return csp_fail(ERROR_NO_MORE_ITEMS);
    *pdwProvType = CSP_TYPE;
    return copy_out(CSP_NAME, sizeof CSP_NAME, (BYTE *)szTypeName, pcbTypeName);
}

BOOL CryptAcquireContext(csp_prov **phProv, const char *pszContainer, const char *pszProvider, DWORD dwProvType,
                         DWORD dwFlags)
{
    if (dwProvType != CSP_TYPE)
        return csp_fail(NTE_PROV_TYPE_NOT_DEF);
    if (pszProvider && strcmp(pszProvider, CSP_NAME) != 0)
        return csp_fail(NTE_KEYSET_NOT_DEF);
    csp_prov *prov = calloc(1, sizeof *prov);
    if (!(dwFlags & CRYPT_VERIFYCONTEXT) && pszContainer) {
        const char *name = strncmp(pszContainer, ProfilePrefix, strlen(ProfilePrefix)) == 0
                               ? pszContainer + strlen(ProfilePrefix) : pszContainer;
        char *dir = csp_containers_dir();
        char *folder = malloc(strlen(dir) + strlen(name) + 2);
        sprintf(folder, "%s/%s", dir, name);
        struct stat st;
        int found = *name && !strchr(name, '/') && name[0] != '.' && stat(folder, &st) == 0 && S_ISDIR(st.st_mode);
        int loaded = found && csp_load_container(folder, name, &prov->key, &prov->cert);
        free(dir);
        free(folder);
        if (!loaded) {
            free(prov);
            return csp_fail(found ? NTE_BAD_KEY_STATE : NTE_BAD_KEYSET);
        }
        prov->container = strdup(name);
    }
    *phProv = prov;
    return TRUE;
}

BOOL CryptReleaseContext(csp_prov *hProv, DWORD dwFlags)
{
    if (!hProv)
        return csp_fail(ERROR_INVALID_PARAMETER);
    EVP_PKEY_free(hProv->key);
    X509_free(hProv->cert);
    free(hProv->container);
    free(hProv);
    return TRUE;
}

BOOL CryptGetProvParam(csp_prov *hProv, DWORD dwParam, BYTE *pbData, DWORD *pdwDataLen, DWORD dwFlags)
{
    if (!hProv)
        return csp_fail(ERROR_INVALID_PARAMETER);
    if (dwParam == PP_NAME)
        return copy_out(CSP_NAME, sizeof CSP_NAME, pbData, pdwDataLen);
    if (dwParam != PP_ENUMCONTAINERS)
        return csp_fail(NTE_BAD_TYPE);

    char *dir = csp_containers_dir();
    struct dirent **names = NULL;
    int count = scandir(dir, &names, is_container, alphasort);
    free(dir);
    if (dwFlags & CRYPT_FIRST)
        hProv->enumIndex = 0;
    BOOL result;
    if (count <= hProv->enumIndex) {
        result = csp_fail(ERROR_NO_MORE_ITEMS);
    } else if (!pbData) {
        /* Without a buffer: the length of the longest name, which fits every later call. */
        DWORD longest = 0;
        for (int i = 0; i < count; i++)
            if (strlen(names[i]->d_name) + 1 > longest)
                longest = strlen(names[i]->d_name) + 1;
        result = copy_out(NULL, longest, NULL, pdwDataLen);
    } else {
        const char *name = names[hProv->enumIndex]->d_name;
        result = copy_out(name, strlen(name) + 1, pbData, pdwDataLen);
        if (result)
            hProv->enumIndex++;
    }
    for (int i = 0; i < count; i++)
        free(names[i]);
    free(names);
    return result;
}

/* A container here holds no PIN: a PIN handed over is taken as it is. */
BOOL CryptSetProvParam(csp_prov *hProv, DWORD dwParam, const BYTE *pbData, DWORD dwFlags)
{
    if (!hProv || !pbData)
        return csp_fail(ERROR_INVALID_PARAMETER);
    if (dwParam != PP_KEYEXCHANGE_PIN && dwParam != PP_SIGNATURE_PIN)
        return csp_fail(NTE_BAD_TYPE);
    return TRUE;
}

BOOL CryptGetUserKey(csp_prov *hProv, DWORD dwKeySpec, csp_key **phUserKey)
{
    if (!hProv || !hProv->key || dwKeySpec != AT_SIGNATURE)
        return csp_fail(NTE_NO_KEY);
    csp_key *key = calloc(1, sizeof *key);
    EVP_PKEY_up_ref(hProv->key);
    X509_up_ref(hProv->cert);
    key->key = hProv->key;
    key->cert = hProv->cert;
    *phUserKey = key;
    return TRUE;
}

/* PUBLICKEYBLOB: BLOBHEADER, RSAPUBKEY ("RSA1", bit length, exponent), modulus little-endian. The private
 * key is not exportable. */
BOOL CryptExportKey(csp_key *hKey, void *hExpKey, DWORD dwBlobType, DWORD dwFlags, BYTE *pbData, DWORD *pdwDataLen)
{
    if (!hKey)
        return csp_fail(NTE_BAD_KEY);
    if (dwBlobType == PRIVATEKEYBLOB)
        return csp_fail(NTE_BAD_KEY_STATE);
    if (dwBlobType != PUBLICKEYBLOB)
        return csp_fail(NTE_BAD_TYPE);
    BIGNUM *n = NULL, *e = NULL;
    EVP_PKEY_get_bn_param(hKey->key, OSSL_PKEY_PARAM_RSA_N, &n);
    EVP_PKEY_get_bn_param(hKey->key, OSSL_PKEY_PARAM_RSA_E, &e);
    DWORD bytes = (DWORD)BN_num_bytes(n), size = 20 + bytes;
    BYTE *blob = calloc(1, size);
    DWORD alg = CALG_RSA_SIGN, magic = 0x31415352, bits = bytes * 8, exponent = (DWORD)BN_get_word(e);
    blob[0] = PUBLICKEYBLOB;
    blob[1] = 2;
    memcpy(blob + 4, &alg, 4);
    memcpy(blob + 8, &magic, 4);
    memcpy(blob + 12, &bits, 4);
    memcpy(blob + 16, &exponent, 4);
    BN_bn2lebinpad(n, blob + 20, (int)bytes);
    BOOL result = copy_out(blob, size, pbData, pdwDataLen);
    free(blob);
    BN_free(n);
    BN_free(e);
    return result;
}

BOOL CryptDestroyKey(csp_key *hKey)
{
    if (!hKey)
        return csp_fail(NTE_BAD_KEY);
    EVP_PKEY_free(hKey->key);
    X509_free(hKey->cert);
    free(hKey);
    return TRUE;
}

BOOL CryptGetKeyParam(csp_key *hKey, DWORD dwParam, BYTE *pbData, DWORD *pdwDataLen, DWORD dwFlags)
{
    if (!hKey)
        return csp_fail(NTE_BAD_KEY);
    if (dwParam != KP_CERTIFICATE || !hKey->cert)
        return csp_fail(NTE_BAD_TYPE);
    unsigned char *der = NULL;
    int size = i2d_X509(hKey->cert, &der);
    BOOL result = copy_out(der, (DWORD)size, pbData, pdwDataLen);
    OPENSSL_free(der);
    return result;
}

BOOL CryptCreateHash(csp_prov *hProv, int Algid, void *hKey, DWORD dwFlags, csp_hash **phHash)
{
    if (!hProv)
        return csp_fail(ERROR_INVALID_PARAMETER);
    if (Algid != CALG_SHA1)
        return csp_fail(NTE_BAD_ALGID);
    csp_hash *hash = calloc(1, sizeof *hash);
    hash->prov = hProv;
    hash->algid = Algid;
    hash->ctx = EVP_MD_CTX_new();
    EVP_DigestInit_ex(hash->ctx, EVP_sha1(), NULL);
    *phHash = hash;
    return TRUE;
}

BOOL CryptHashData(csp_hash *hHash, const BYTE *pbData, DWORD dwDataLen, DWORD dwFlags)
{
    if (!hHash)
        return csp_fail(NTE_BAD_HASH);
    if (hHash->finished)
        return csp_fail(NTE_BAD_HASH_STATE);
    EVP_DigestUpdate(hHash->ctx, pbData, dwDataLen);
    return TRUE;
}

/* Asking for the value, signing or verifying closes the hash: no more data can be added. */
static void finish(csp_hash *hash)
{
    if (!hash->finished) {
        EVP_DigestFinal_ex(hash->ctx, hash->value, &hash->valueLength);
        hash->finished = 1;
    }
}

BOOL CryptGetHashParam(csp_hash *hHash, DWORD dwParam, BYTE *pbData, DWORD *pdwDataLen, DWORD dwFlags)
{
    if (!hHash)
        return csp_fail(NTE_BAD_HASH);
    DWORD value;
    switch (dwParam) {
    case HP_ALGID:
        value = (DWORD)hHash->algid;
        return copy_out(&value, 4, pbData, pdwDataLen);
    case HP_HASHSIZE:
        value = (DWORD)EVP_MD_CTX_get_size(hHash->ctx);
        return copy_out(&value, 4, pbData, pdwDataLen);
    case HP_HASHVAL:
        if (pbData)
            finish(hHash);
        return copy_out(hHash->value, (DWORD)EVP_MD_CTX_get_size(hHash->ctx), pbData, pdwDataLen);
    default:
        return csp_fail(NTE_BAD_TYPE);
    }
}

BOOL CryptDestroyHash(csp_hash *hHash)
{
    if (!hHash)
        return csp_fail(NTE_BAD_HASH);
    EVP_MD_CTX_free(hHash->ctx);
    free(hHash);
    return TRUE;
}

static void reverse(BYTE *data, size_t length)
{
    for (size_t i = 0; i < length / 2; i++) {
        BYTE b = data[i];
        data[i] = data[length - 1 - i];
        data[length - 1 - i] = b;
    }
}

BOOL CryptSignHash(csp_hash *hHash, DWORD dwKeySpec, const char *sDescription, DWORD dwFlags, BYTE *pbSignature,
                   DWORD *pdwSigLen)
{
    if (!hHash)
        return csp_fail(NTE_BAD_HASH);
    if (!hHash->prov->key || dwKeySpec != AT_SIGNATURE)
        return csp_fail(NTE_NO_KEY);
    size_t size = (size_t)EVP_PKEY_get_size(hHash->prov->key);
    if (!pbSignature || *pdwSigLen < size) {
        *pdwSigLen = (DWORD)size;
        return pbSignature ? csp_fail(ERROR_MORE_DATA) : TRUE;
    }
    finish(hHash);
    if (!csp_sign_sha1(hHash->prov->key, hHash->value, pbSignature, &size))
        return csp_fail(NTE_BAD_KEY);
    reverse(pbSignature, size);
    *pdwSigLen = (DWORD)size;
    return TRUE;
}

BOOL CryptVerifySignature(csp_hash *hHash, const BYTE *pbSignature, DWORD dwSigLen, csp_key *hPubKey,
                          const char *sDescription, DWORD dwFlags)
{
    if (!hHash)
        return csp_fail(NTE_BAD_HASH);
    if (!hPubKey)
        return csp_fail(NTE_BAD_KEY);
    finish(hHash);
    BYTE *signature = malloc(dwSigLen ? dwSigLen : 1);
    memcpy(signature, pbSignature, dwSigLen);
    reverse(signature, dwSigLen);
    int ok = csp_verify_sha1(hPubKey->key, hHash->value, signature, dwSigLen);
    free(signature);
    return ok ? TRUE : csp_fail(NTE_BAD_SIGNATURE);
}
