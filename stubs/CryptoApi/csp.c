/* Stand-in for the CryptoAPI provider (advapi32 + crypt32 with the vendor CSP): key containers and the RSA
 * arithmetic, done by the machine's libcrypto. A container folder holds key.pem (the key pair) and cert.cer
 * (its self-signed certificate, DER); both are made once, the first time the container is opened. */
#include "csp.h"

#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <openssl/pem.h>
#include <openssl/rand.h>

/* Mono reads errno as the last Win32 error of a call marked SetLastError. */
BOOL csp_fail(int error)
{
    errno = error;
    return FALSE;
}

char *csp_containers_dir(void)
{
    const char *dir = getenv("CSP_CONTAINERS_DIR");
    if (dir && *dir)
        return strdup(dir);
    const char *home = getenv("HOME");
    char *path = malloc(strlen(home ? home : "") + 32);
    sprintf(path, "%s/.csp/containers", home ? home : "");
    return path;
}

static char *join(const char *folder, const char *name)
{
    char *path = malloc(strlen(folder) + strlen(name) + 2);
    sprintf(path, "%s/%s", folder, name);
    return path;
}

static X509 *make_certificate(EVP_PKEY *key, const char *subject)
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
int csp_load_container(const char *folder, const char *subject, EVP_PKEY **key, X509 **cert)
{
    char *keyPath = join(folder, "key.pem"), *certPath = join(folder, "cert.cer");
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
               && (*cert = make_certificate(*key, subject))) {
        char *tmp = join(folder, ".key.tmp");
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
int csp_sign_sha1(EVP_PKEY *key, const unsigned char *digest, unsigned char *signature, size_t *length)
{
    EVP_PKEY_CTX *ctx = EVP_PKEY_CTX_new(key, NULL);
    int ok = ctx && EVP_PKEY_sign_init(ctx) > 0
             && EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) > 0
             && EVP_PKEY_CTX_set_signature_md(ctx, EVP_sha1()) > 0
             && EVP_PKEY_sign(ctx, signature, length, digest, 20) > 0;
    EVP_PKEY_CTX_free(ctx);
    return ok;
}

int csp_verify_sha1(EVP_PKEY *key, const unsigned char *digest, const unsigned char *signature, size_t length)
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
void csp_filetime(const ASN1_TIME *time, FILETIME *filetime)
{
    struct tm tm;
    memset(&tm, 0, sizeof tm);
    ASN1_TIME_to_tm(time, &tm);
    uint64_t ticks = ((uint64_t)timegm(&tm) + 11644473600ULL) * 10000000ULL;
    filetime->dwLowDateTime = (DWORD)ticks;
    filetime->dwHighDateTime = (DWORD)(ticks >> 32);
}
