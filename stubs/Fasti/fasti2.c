/* Stand-in for the Vista / Fasti2 client DLL that 006 VistaClient loads through FunctionHelper from the
 * VistaDllPath setting: the exports of 006 Vista/Api/ClientFastiApi.cs and ArchiveFasti2Api.cs (the CMS and
 * CRL exports of CMSFasti2Api / CRLFasti2Api have no caller and are left out).
 * - The server is a folder on this machine (FASTI2_SERVER_DIR, default /tmp/fasti2-server), reached when the
 *   host setting names this machine: each user, named by the own DN, has a folder there; an archive sent
 *   lands in the folder of each of its recipients. At connect the user's certificate (of the CSP profile, a
 *   container of the CryptoAPI stand-in) is published in <server>/.keys, which is the certificate store.
 * - The file system is the local working folder.
 * - An archive is a text header (type, sender and recipient DNs, comment) and a body: the files packed one
 *   after another, signed (CMS SignedData with the profile's key) and encrypted to the recipients'
 *   certificates (CMS EnvelopedData), by libcrypto.
 * GetFileList and GetLastError are one export each for both declarations; the handle tells which. */
#include "../CryptoApi/csp.h"

#include <dirent.h>
#include <errno.h>
#include <fnmatch.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/stat.h>
#include <openssl/cms.h>

enum { SERVER = 1, FILES, ARCHIVE };
enum {
    OK = 0, BAD_HANDLE = 1, NO_FILE = 2, WRITE_ERROR = 3, READ_ERROR = 4, NO_SERVER = 5, NO_PROFILE = 6,
    NO_RECIPIENT = 7, BAD_ARCHIVE = 8, DECRYPT_ERROR = 9, NO_CRYPT = 10, BAD_NAME = 11, SIGN_ERROR = 12
};
#define ENCRYPT 1
#define SIGNED 2

typedef void (*MessageCallBackFasti2)(void *callBackHandle, int operationType, DWORD complete, DWORD full,
                                      const char *description);
typedef void (*ProgressCallback)(void *handle, const char *currentFileName, DWORD fullSize, DWORD processedSize);

typedef struct { char Name[260]; int Type; } ListItem;
typedef struct { char FileName[260]; int FileType; uint64_t UnpackedFileSize; } ArchListItem;
typedef struct { BOOL Result; } SignData;

typedef struct {
    int kind, lastError;
    char *path;
    MessageCallBackFasti2 callback;
    void *callbackHandle;
    ListItem *list;
} client;

typedef struct {
    char *name;
    unsigned char *data;
    size_t size;
} packed;

typedef struct {
    int kind, lastError, type, writing, bodyRead, priority;
    char *path, *comment, *sender, *store, **recipients;
    int recipientCount, fileCount, signCount;
    unsigned char *body;
    size_t bodySize;
    packed *files;
    EVP_PKEY *key;
    X509 *cert;
    ProgressCallback progress;
    void *progressHandle;
    ArchListItem *list;
    SignData *signs;
} archive;

static const char *message(int code)
{
    switch (code) {
    case OK: return "Операция выполнена успешно";
    case BAD_HANDLE: return "Неверный дескриптор";
    case NO_FILE: return "Файл не найден";
    case WRITE_ERROR: return "Ошибка записи файла";
    case READ_ERROR: return "Ошибка чтения файла";
    case NO_SERVER: return "Сервер недоступен";
    case NO_PROFILE: return "Профайл криптопровайдера не найден";
    case NO_RECIPIENT: return "Не найден сертификат получателя";
    case BAD_ARCHIVE: return "Неверный формат архива";
    case DECRYPT_ERROR: return "Ошибка расшифрования архива";
    case NO_CRYPT: return "Криптография архива не инициализирована";
    case BAD_NAME: return "Недопустимое имя файла";
    case SIGN_ERROR: return "Ошибка подписи архива";
    default: return "Неизвестная ошибка";
    }
}

static char *join(const char *a, const char *b)
{
    char *p = malloc(strlen(a) + strlen(b) + 2);
    sprintf(p, "%s/%s", a, b);
    return p;
}

static char *local_path(const char *path)
{
    char *p = strdup(path ? path : "");
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    size_t n = strlen(p);
    while (n > 1 && p[n - 1] == '/')
        p[--n] = 0;
    return p;
}

static char *base_name(const char *path)
{
    char *p = local_path(path);
    char *slash = strrchr(p, '/');
    char *name = strdup(slash ? slash + 1 : p);
    free(p);
    return name;
}

static int valid_name(const char *name)
{
    return name && *name && name[0] != '.' && !strchr(name, '/') && !strchr(name, '\\') && strlen(name) < 260;
}

/* A DN as a folder name. */
static char *dn_folder(const char *dn)
{
    char *p = strdup(dn && *dn ? dn : "_");
    for (char *c = p; *c; c++)
        if (*c == '/' || *c == '\\')
            *c = '_';
    if (p[0] == '.')
        p[0] = '_';
    return p;
}

static char *server_root(void)
{
    const char *dir = getenv("FASTI2_SERVER_DIR");
    return local_path(dir && *dir ? dir : "/tmp/fasti2-server");
}

static int this_machine(const char *host)
{
    char name[256] = "";
    gethostname(name, sizeof name - 1);
    return host && (strcmp(host, "localhost") == 0 || strncmp(host, "127.", 4) == 0 || strcmp(host, "::1") == 0
                    || strcmp(host, name) == 0);
}

static int is_dir(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static int make_dirs(const char *path)
{
    char *p = strdup(path);
    for (char *c = p + 1; *c; c++)
        if (*c == '/') {
            *c = 0;
            mkdir(p, 0777);
            *c = '/';
        }
    int ok = mkdir(p, 0777) == 0 || errno == EEXIST;
    free(p);
    return ok;
}

static unsigned char *read_file(const char *path, size_t *size)
{
    FILE *f = fopen(path, "rb");
    struct stat st;
    if (!f || fstat(fileno(f), &st) != 0 || !S_ISREG(st.st_mode)) {
        if (f)
            fclose(f);
        return NULL;
    }
    unsigned char *data = malloc(st.st_size ? st.st_size : 1);
    *size = fread(data, 1, st.st_size, f);
    fclose(f);
    return data;
}

static int write_file(const char *path, const void *data, size_t size)
{
    char *tmp = malloc(strlen(path) + 6);
    sprintf(tmp, "%s.part", path);
    FILE *f = fopen(tmp, "wb");
    int ok = f && fwrite(data, 1, size, f) == size;
    ok = f && fclose(f) == 0 && ok && rename(tmp, path) == 0;
    if (!ok)
        unlink(tmp);
    free(tmp);
    return ok;
}

/* The key container of a CSP profile ("profile://name" or "name"). */
static int load_profile(const char *profile, EVP_PKEY **key, X509 **cert)
{
    const char *name = profile && strncmp(profile, "profile://", 10) == 0 ? profile + 10 : profile;
    if (!valid_name(name))
        return 0;
    char *dir = csp_containers_dir(), *folder = join(dir, name);
    int ok = is_dir(folder) && csp_load_container(folder, name, key, cert);
    free(dir);
    free(folder);
    return ok;
}

static void notify(client *c, size_t size)
{
    if (c->callback)
        c->callback(c->callbackHandle, 1, (DWORD)size, (DWORD)size, "");
}

static int fail(int *lastError, int code, int extended)
{
    *lastError = extended;
    return code;
}

/* ---- server and file system ---- */

int ConnectToFastiServer(client **handle, const char *host, const char *port, const char *profileName,
                         const char *selfDn, int connectionType, int localTimeOut, int serverTimeOut, char *serverDn,
                         const char *storeHost, int storePort, int storageTimeCashe, int proxyType,
                         const char *proxyHost, const char *proxyPort, const char *proxyUser,
                         const char *proxyPassword, const char *excludeProxys)
{
    EVP_PKEY *key = NULL;
    X509 *cert = NULL;
    if (!this_machine(host))
        return NO_SERVER;
    if (!selfDn || !*selfDn || !load_profile(profileName, &key, &cert))
        return NO_PROFILE;
    char *root = server_root(), *folder = dn_folder(selfDn), *home = join(root, folder);
    char *keys = join(root, ".keys"), *certName = malloc(strlen(folder) + 5);
    sprintf(certName, "%s.cer", folder);
    char *certPath = join(keys, certName);
    unsigned char *der = NULL;
    int length = i2d_X509(cert, &der);
    int ok = make_dirs(home) && make_dirs(keys) && write_file(certPath, der, (size_t)length);
    OPENSSL_free(der);
    EVP_PKEY_free(key);
    X509_free(cert);
    free(root);
    free(folder);
    free(keys);
    free(certName);
    free(certPath);
    if (!ok) {
        free(home);
        return NO_SERVER;
    }
    client *c = calloc(1, sizeof *c);
    c->kind = SERVER;
    c->path = home;
    snprintf(serverDn, 280, "CN=%s", host);
    *handle = c;
    return OK;
}

int ConnectToFileSystem(client **handle, const char *localPath)
{
    char *path = local_path(localPath);
    if (!is_dir(path)) {
        free(path);
        return NO_FILE;
    }
    client *c = calloc(1, sizeof *c);
    c->kind = FILES;
    c->path = path;
    *handle = c;
    return OK;
}

BOOL IsConnect(client *handle)
{
    return handle && (handle->kind == SERVER || handle->kind == FILES);
}

/* Nothing runs in the background, so there is nothing to abort. */
int Abort(client *handle)
{
    return handle ? OK : BAD_HANDLE;
}

int Close(client *handle)
{
    if (!handle)
        return BAD_HANDLE;
    free(handle->list);
    free(handle->path);
    free(handle);
    return OK;
}

int RegCallback(client *handle, void *callBackHandle, MessageCallBackFasti2 callBack)
{
    if (!handle)
        return BAD_HANDLE;
    handle->callback = callBack;
    handle->callbackHandle = callBackHandle;
    return OK;
}

int DeleteMessage(client *handle, const char *fileName)
{
    if (!handle)
        return BAD_HANDLE;
    if (!valid_name(fileName))
        return fail(&handle->lastError, BAD_NAME, 0);
    char *path = join(handle->path, fileName);
    int result = unlink(path) == 0 ? OK : fail(&handle->lastError, NO_FILE, errno);
    free(path);
    return result;
}

static int visible(const struct dirent *e)
{
    return e->d_name[0] != '.';
}

static int client_list(client *c, const char *mask, ListItem **list, int *count)
{
    struct dirent **names = NULL;
    int n = scandir(c->path, &names, visible, alphasort), used = 0;
    free(c->list);
    c->list = calloc(n > 0 ? n : 1, sizeof(ListItem));
    for (int i = 0; i < n; i++) {
        char *path = join(c->path, names[i]->d_name);
        struct stat st;
        if (stat(path, &st) == 0 && S_ISREG(st.st_mode) && !strstr(names[i]->d_name, ".part")
            && (!mask || !*mask || fnmatch(mask, names[i]->d_name, 0) == 0)) {
            snprintf(c->list[used].Name, sizeof c->list[used].Name, "%s", names[i]->d_name);
            c->list[used++].Type = 1;
        }
        free(path);
        free(names[i]);
    }
    if (n > 0)
        free(names);
    *list = c->list;
    *count = used;
    return OK;
}

/* Takes a file off the server into the file system (the callers never delete what they received). */
int GetMessage(client *fileSystem, const char *fileName, client *server, void **headers, int *countHeader,
               char *saveFileName)
{
    if (!fileSystem || !server || fileSystem->kind != FILES || server->kind != SERVER)
        return BAD_HANDLE;
    if (!valid_name(fileName))
        return fail(&fileSystem->lastError, BAD_NAME, 0);
    char *source = join(server->path, fileName), *target = join(fileSystem->path, fileName);
    size_t size = 0;
    unsigned char *data = read_file(source, &size);
    int result = !data ? fail(&fileSystem->lastError, NO_FILE, errno)
                 : write_file(target, data, size) ? OK : fail(&fileSystem->lastError, WRITE_ERROR, errno);
    if (result == OK) {
        unlink(source);
        notify(fileSystem, size);
        notify(server, size);
        snprintf(saveFileName, 1000, "%s", target);
    }
    *headers = NULL;
    *countHeader = 0;
    free(data);
    free(source);
    free(target);
    return result;
}

static char *header_value(const char *line, const char *key)
{
    size_t n = strlen(key);
    return strncmp(line, key, n) == 0 && line[n] == ' ' ? strdup(line + n + 1) : NULL;
}

/* ---- archives ---- */

static void free_archive(archive *a)
{
    for (int i = 0; i < a->recipientCount; i++)
        free(a->recipients[i]);
    for (int i = 0; i < a->fileCount; i++) {
        free(a->files[i].name);
        free(a->files[i].data);
    }
    free(a->recipients);
    free(a->files);
    free(a->path);
    free(a->comment);
    free(a->sender);
    free(a->store);
    free(a->body);
    free(a->list);
    free(a->signs);
    EVP_PKEY_free(a->key);
    X509_free(a->cert);
    free(a);
}

/* Header lines up to an empty line, then the body. */
static int read_archive(archive *a)
{
    size_t size = 0;
    unsigned char *data = read_file(a->path, &size);
    if (!data)
        return NO_FILE;
    static const char magic[] = "FASTI2-ARCHIVE 1\n";
    if (size < sizeof magic - 1 || memcmp(data, magic, sizeof magic - 1) != 0) {
        free(data);
        return BAD_ARCHIVE;
    }
    size_t at = sizeof magic - 1;
    int result = BAD_ARCHIVE;
    while (at < size) {
        unsigned char *end = memchr(data + at, '\n', size - at);
        if (!end)
            break;
        *end = 0;
        char *line = (char *)data + at, *value;
        at = (size_t)(end - data) + 1;
        if (!*line) {
            a->bodySize = size - at;
            a->body = malloc(a->bodySize ? a->bodySize : 1);
            memcpy(a->body, data + at, a->bodySize);
            result = OK;
            break;
        }
        if ((value = header_value(line, "type"))) {
            a->type = atoi(value);
            free(value);
        } else if ((value = header_value(line, "sender"))) {
            free(a->sender);
            a->sender = value;
        } else if ((value = header_value(line, "recipient"))) {
            a->recipients = realloc(a->recipients, (a->recipientCount + 1) * sizeof(char *));
            a->recipients[a->recipientCount++] = value;
        } else if ((value = header_value(line, "comment"))) {
            free(a->comment);
            a->comment = value;
        }
    }
    free(data);
    return result;
}

static int check(archive *a)
{
    return a && a->kind == ARCHIVE;
}

int SendMessage(client *fileSystem, const char *fileName, client *server)
{
    if (!fileSystem || !server || fileSystem->kind != FILES || server->kind != SERVER)
        return BAD_HANDLE;
    if (!valid_name(fileName))
        return fail(&server->lastError, BAD_NAME, 0);
    archive *a = calloc(1, sizeof *a);
    a->kind = ARCHIVE;
    a->path = join(fileSystem->path, fileName);
    int result = read_archive(a);
    if (result == OK && a->recipientCount == 0)
        result = NO_RECIPIENT;
    size_t size = 0;
    unsigned char *data = result == OK ? read_file(a->path, &size) : NULL;
    char *root = server_root();
    for (int i = 0; data && i < a->recipientCount && result == OK; i++) {
        char *folder = dn_folder(a->recipients[i]), *inbox = join(root, folder), *target = join(inbox, fileName);
        if (!make_dirs(inbox) || !write_file(target, data, size))
            result = WRITE_ERROR;
        free(folder);
        free(inbox);
        free(target);
    }
    if (result == OK) {
        notify(server, size);
        notify(fileSystem, size);
    }
    free(root);
    free(data);
    free_archive(a);
    return result == OK ? OK : fail(&server->lastError, result, errno);
}

int CreateArchive(archive **archHandle, int archiveType, const char *archivePath, const char *comment,
                  int commentLength)
{
    archive *a = calloc(1, sizeof *a);
    a->kind = ARCHIVE;
    a->writing = 1;
    a->type = archiveType;
    a->path = local_path(archivePath);
    a->comment = strdup(comment ? comment : "");
    for (char *c = a->comment; *c; c++)
        if (*c == '\n' || *c == '\r')
            *c = ' ';
    *archHandle = a;
    return OK;
}

int OpenArch(archive **archHandle, int *archiveType, const char *archivePath)
{
    archive *a = calloc(1, sizeof *a);
    a->kind = ARCHIVE;
    a->path = local_path(archivePath);
    int result = read_archive(a);
    if (result != OK) {
        free_archive(a);
        return result;
    }
    *archiveType = a->type;
    *archHandle = a;
    return OK;
}

int SetStore(archive *archHandle, const char *storeHost, int storePort, int storageTimeCashe)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    if (!this_machine(storeHost))
        return fail(&archHandle->lastError, NO_SERVER, 0);
    char *root = server_root();
    free(archHandle->store);
    archHandle->store = join(root, ".keys");
    free(root);
    return OK;
}

int InitCrypt(archive *archHandle, const char *profileName, const char *selfDn)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    EVP_PKEY_free(archHandle->key);
    X509_free(archHandle->cert);
    archHandle->key = NULL;
    archHandle->cert = NULL;
    if (!load_profile(profileName, &archHandle->key, &archHandle->cert))
        return fail(&archHandle->lastError, NO_PROFILE, 0);
    if (archHandle->writing) {
        free(archHandle->sender);
        archHandle->sender = strdup(selfDn ? selfDn : "");
    }
    return OK;
}

int SetRecipients(archive *archHandle, const char **recipients, int count)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    for (int i = 0; i < count; i++) {
        archHandle->recipients = realloc(archHandle->recipients, (archHandle->recipientCount + 1) * sizeof(char *));
        archHandle->recipients[archHandle->recipientCount++] = strdup(recipients[i] ? recipients[i] : "");
    }
    return OK;
}

int SetPriority(archive *archHandle, int priority)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    archHandle->priority = priority;
    return OK;
}

int AddSign(archive *archHandle)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    archHandle->type |= SIGNED;
    return OK;
}

int RegisterProgressCallback(archive *archHandle, void *callbackPointer, ProgressCallback callback)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    archHandle->progress = callback;
    archHandle->progressHandle = archHandle;
    return OK;
}

static void add_file(archive *a, const char *name, unsigned char *data, size_t size)
{
    a->files = realloc(a->files, (a->fileCount + 1) * sizeof(packed));
    a->files[a->fileCount].name = strdup(name);
    a->files[a->fileCount].data = data;
    a->files[a->fileCount++].size = size;
    if (a->progress)
        a->progress(a->progressHandle, name, (DWORD)size, (DWORD)size);
}

/* Files of a folder to pack: full path, type (0 folder, 1 file), size. */
int GetDirectoryList(archive *archHandle, const char *folderPath, BOOL recursive, ArchListItem **listPointer,
                     int *count)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    char *folder = local_path(folderPath);
    struct dirent **names = NULL;
    int n = scandir(folder, &names, visible, alphasort);
    if (n < 0) {
        free(folder);
        return fail(&archHandle->lastError, NO_FILE, errno);
    }
    free(archHandle->list);
    archHandle->list = calloc(n > 0 ? n : 1, sizeof(ArchListItem));
    for (int i = 0; i < n; i++) {
        char *path = join(folder, names[i]->d_name);
        struct stat st;
        ArchListItem *item = &archHandle->list[i];
        snprintf(item->FileName, sizeof item->FileName, "%s", path);
        if (stat(path, &st) == 0) {
            item->FileType = S_ISDIR(st.st_mode) ? 0 : 1;
            item->UnpackedFileSize = S_ISDIR(st.st_mode) ? 0 : (uint64_t)st.st_size;
        }
        free(path);
        free(names[i]);
    }
    free(names);
    free(folder);
    *listPointer = archHandle->list;
    *count = n;
    return OK;
}

int AddFileList(archive *archHandle, ArchListItem *item)
{
    if (!check(archHandle) || !archHandle->writing)
        return BAD_HANDLE;
    char *path = local_path(item->FileName), *name = base_name(item->FileName);
    size_t size = 0;
    unsigned char *data = read_file(path, &size);
    free(path);
    if (!data) {
        free(name);
        return fail(&archHandle->lastError, NO_FILE, errno);
    }
    add_file(archHandle, name, data, size);
    free(name);
    return OK;
}

int AddMemoryFile(archive *archHandle, ArchListItem *item, const unsigned char *content)
{
    if (!check(archHandle) || !archHandle->writing)
        return BAD_HANDLE;
    char *name = base_name(item->FileName);
    size_t size = (size_t)item->UnpackedFileSize;
    unsigned char *data = malloc(size ? size : 1);
    memcpy(data, content, size);
    add_file(archHandle, name, data, size);
    free(name);
    return OK;
}

/* The packed files: "name\nsize\n" and the bytes, one after another. */
static BIO *pack(archive *a)
{
    BIO *out = BIO_new(BIO_s_mem());
    for (int i = 0; i < a->fileCount; i++) {
        BIO_printf(out, "%s\n%zu\n", a->files[i].name, a->files[i].size);
        BIO_write(out, a->files[i].data, (int)a->files[i].size);
    }
    return out;
}

static int unpack(archive *a, const unsigned char *data, size_t size)
{
    size_t at = 0;
    while (at < size) {
        const unsigned char *nameEnd = memchr(data + at, '\n', size - at);
        const unsigned char *sizeEnd = nameEnd ? memchr(nameEnd + 1, '\n', size - (nameEnd + 1 - data)) : NULL;
        if (!sizeEnd)
            return BAD_ARCHIVE;
        char *name = strndup((const char *)data + at, nameEnd - data - at);
        size_t length = strtoull((const char *)nameEnd + 1, NULL, 10);
        at = (size_t)(sizeEnd - data) + 1;
        if (length > size - at || !valid_name(name)) {
            free(name);
            return BAD_ARCHIVE;
        }
        unsigned char *copy = malloc(length ? length : 1);
        memcpy(copy, data + at, length);
        a->files = realloc(a->files, (a->fileCount + 1) * sizeof(packed));
        a->files[a->fileCount].name = name;
        a->files[a->fileCount].data = copy;
        a->files[a->fileCount++].size = length;
        at += length;
    }
    return OK;
}

static X509 *store_certificate(archive *a, const char *dn)
{
    char *folder = dn_folder(dn), *name = malloc(strlen(folder) + 5);
    sprintf(name, "%s.cer", folder);
    char *path = join(a->store, name);
    FILE *f = fopen(path, "rb");
    X509 *cert = f ? d2i_X509_fp(f, NULL) : NULL;
    if (f)
        fclose(f);
    free(folder);
    free(name);
    free(path);
    return cert;
}

static int write_archive(archive *a)
{
    if ((a->type & (SIGNED | ENCRYPT)) && !a->key)
        return NO_CRYPT;
    if ((a->type & ENCRYPT) && !a->store)
        return NO_CRYPT;
    BIO *body = pack(a);
    int result = OK;
    if (a->type & SIGNED) {
        CMS_ContentInfo *cms = CMS_sign(a->cert, a->key, NULL, body, CMS_BINARY);
        BIO_free(body);
        body = BIO_new(BIO_s_mem());
        if (!cms || !i2d_CMS_bio(body, cms))
            result = SIGN_ERROR;
        CMS_ContentInfo_free(cms);
    }
    if (result == OK && (a->type & ENCRYPT)) {
        STACK_OF(X509) *certs = sk_X509_new_null();
        for (int i = 0; i < a->recipientCount && result == OK; i++) {
            X509 *cert = store_certificate(a, a->recipients[i]);
            if (cert)
                sk_X509_push(certs, cert);
            else
                result = NO_RECIPIENT;
        }
        CMS_ContentInfo *cms = result == OK ? CMS_encrypt(certs, body, EVP_aes_256_cbc(), CMS_BINARY) : NULL;
        BIO_free(body);
        body = BIO_new(BIO_s_mem());
        if (result == OK && (!cms || !i2d_CMS_bio(body, cms)))
            result = WRITE_ERROR;
        CMS_ContentInfo_free(cms);
        sk_X509_pop_free(certs, X509_free);
    }
    if (result == OK) {
        BIO *file = BIO_new(BIO_s_mem());
        BIO_printf(file, "FASTI2-ARCHIVE 1\ntype %d\nsender %s\n", a->type, a->sender ? a->sender : "");
        for (int i = 0; i < a->recipientCount; i++)
            BIO_printf(file, "recipient %s\n", a->recipients[i]);
        BIO_printf(file, "comment %s\n\n", a->comment ? a->comment : "");
        char *data;
        long length = BIO_get_mem_data(body, &data);
        BIO_write(file, data, (int)length);
        length = BIO_get_mem_data(file, &data);
        if (!write_file(a->path, data, (size_t)length))
            result = WRITE_ERROR;
        BIO_free(file);
    }
    BIO_free(body);
    return result;
}

/* Decrypts with the profile's key, checks each signature (its certificate travels in the archive), unpacks. */
static int read_body(archive *a)
{
    if (a->bodyRead)
        return OK;
    if ((a->type & ENCRYPT) && !a->key)
        return NO_CRYPT;
    unsigned char *data = a->body;
    size_t size = a->bodySize;
    BIO *plain = NULL;
    int result = OK;
    if (a->type & ENCRYPT) {
        const unsigned char *p = data;
        CMS_ContentInfo *cms = d2i_CMS_ContentInfo(NULL, &p, (long)size);
        plain = BIO_new(BIO_s_mem());
        if (!cms || !CMS_decrypt(cms, a->key, a->cert, NULL, plain, CMS_BINARY))
            result = DECRYPT_ERROR;
        CMS_ContentInfo_free(cms);
        char *out;
        size = (size_t)BIO_get_mem_data(plain, &out);
        data = (unsigned char *)out;
    }
    if (result == OK && (a->type & SIGNED)) {
        const unsigned char *p = data;
        CMS_ContentInfo *cms = d2i_CMS_ContentInfo(NULL, &p, (long)size);
        ASN1_OCTET_STRING **content = cms ? CMS_get0_content(cms) : NULL;
        if (!content || !*content) {
            result = BAD_ARCHIVE;
        } else {
            X509_STORE *store = X509_STORE_new();
            int valid = CMS_verify(cms, NULL, store, NULL, NULL, CMS_BINARY | CMS_NO_SIGNER_CERT_VERIFY) == 1;
            X509_STORE_free(store);
            a->signCount = sk_CMS_SignerInfo_num(CMS_get0_SignerInfos(cms));
            a->signs = calloc(a->signCount > 0 ? a->signCount : 1, sizeof(SignData));
            for (int i = 0; i < a->signCount; i++)
                a->signs[i].Result = valid;
            result = unpack(a, ASN1_STRING_get0_data(*content), (size_t)ASN1_STRING_length(*content));
        }
        CMS_ContentInfo_free(cms);
    } else if (result == OK) {
        result = unpack(a, data, size);
    }
    BIO_free(plain);
    a->bodyRead = result == OK;
    return result;
}

/* A written archive is made here; when that fails the handle stays open, as the callers keep it. */
int CloseArchive(archive *archHandle)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    int result = archHandle->writing ? write_archive(archHandle) : OK;
    if (result != OK)
        return fail(&archHandle->lastError, result, 0);
    free_archive(archHandle);
    return OK;
}

int GetSignInfo(archive *archHandle, SignData **listPointer, int *count)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    int result = read_body(archHandle);
    if (result != OK)
        return fail(&archHandle->lastError, result, 0);
    *listPointer = archHandle->signs;
    *count = archHandle->signCount;
    return OK;
}

static int archive_list(archive *a, ArchListItem **listPointer, int *count)
{
    int result = a->writing ? OK : read_body(a);
    if (result != OK)
        return fail(&a->lastError, result, 0);
    free(a->list);
    a->list = calloc(a->fileCount > 0 ? a->fileCount : 1, sizeof(ArchListItem));
    for (int i = 0; i < a->fileCount; i++) {
        snprintf(a->list[i].FileName, sizeof a->list[i].FileName, "%s", a->files[i].name);
        a->list[i].FileType = 1;
        a->list[i].UnpackedFileSize = a->files[i].size;
    }
    *listPointer = a->list;
    *count = a->fileCount;
    return OK;
}

static packed *find_packed(archive *a, const ArchListItem *item)
{
    char *name = base_name(item->FileName);
    packed *found = NULL;
    for (int i = 0; i < a->fileCount && !found; i++)
        if (strcmp(a->files[i].name, name) == 0)
            found = &a->files[i];
    free(name);
    return found;
}

/* Into the folder destName. */
int ExtractFileList(archive *archHandle, ArchListItem *item, const char *destName, BOOL useRelativePath)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    int result = read_body(archHandle);
    packed *file = result == OK ? find_packed(archHandle, item) : NULL;
    if (!file)
        return fail(&archHandle->lastError, result == OK ? NO_FILE : result, 0);
    char *folder = local_path(destName), *path = join(folder, file->name);
    result = make_dirs(folder) && write_file(path, file->data, file->size) ? OK : WRITE_ERROR;
    if (result == OK && archHandle->progress)
        archHandle->progress(archHandle->progressHandle, file->name, (DWORD)file->size, (DWORD)file->size);
    free(folder);
    free(path);
    return result == OK ? OK : fail(&archHandle->lastError, result, errno);
}

/* The caller frees the content (FreeCoTaskMem, which is free here). */
int ExtractMemoryFile(archive *archHandle, ArchListItem *item, unsigned char **content)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    int result = read_body(archHandle);
    packed *file = result == OK ? find_packed(archHandle, item) : NULL;
    if (!file)
        return fail(&archHandle->lastError, result == OK ? NO_FILE : result, 0);
    *content = malloc(file->size ? file->size : 1);
    memcpy(*content, file->data, file->size);
    item->UnpackedFileSize = file->size;
    return OK;
}

int GetEnvelopInfo(archive *archHandle, const char **sender, char ***receivers, int *receiversCount)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    *sender = archHandle->sender;
    *receivers = archHandle->recipients;
    *receiversCount = archHandle->recipientCount;
    return OK;
}

/* With a size too small for the comment, only the size needed is given. */
int GetComment(archive *archHandle, char *comment, int *size)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    int needed = (int)strlen(archHandle->comment ? archHandle->comment : "") + 1;
    if (*size >= needed)
        memcpy(comment, archHandle->comment ? archHandle->comment : "", needed);
    *size = needed;
    return OK;
}

/* The archive's reference: its file name (the callers' buffer holds 128 characters). */
int GetReferens(archive *archHandle, char *referens)
{
    if (!check(archHandle))
        return BAD_HANDLE;
    char *name = base_name(archHandle->path);
    snprintf(referens, 128, "%s", name);
    free(name);
    return OK;
}

int GetMainInfo(archive *archHandle, void *info)
{
    return check(archHandle) ? OK : BAD_HANDLE;
}

/* ---- exports shared by both declarations ---- */

int GetFileList(void *handle, void *second, void *third, void *fourth)
{
    if (!handle)
        return BAD_HANDLE;
    if (*(int *)handle == ARCHIVE)
        return archive_list(handle, (ArchListItem **)second, (int *)third);
    return client_list(handle, (const char *)second, (ListItem **)third, (int *)fourth);
}

int GetLastError(void *handle)
{
    return handle ? ((int *)handle)[1] : 0;
}

static int describe(int code, int extendedCode, char *buffer, int length)
{
    char text[512];
    int needed = snprintf(text, sizeof text, extendedCode ? "%s (%s)" : "%s", message(code),
                          extendedCode > 0 ? strerror(extendedCode) : "") + 1;
    if (buffer && length > 0)
        snprintf(buffer, (size_t)length, "%s", text);
    return needed;
}

int GetErrorDescription(int code, int extendedCode, char *buffer, int length, int language)
{
    return describe(code, extendedCode, buffer, length);
}

DWORD GetErrorString(int errorCode, int extendedCode, char *buffer, DWORD length, int language)
{
    return (DWORD)describe(errorCode, extendedCode, buffer, (int)length);
}
