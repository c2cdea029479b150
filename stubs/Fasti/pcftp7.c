/* Stand-in for pcftp7.dll, the FASTI file-exchange client, with the functions 006 FtpFasti.cs and
 * FtpFastiDynamic.cs declare. The exchange server is a folder on this machine (FASTI_SERVER_DIR, default
 * /tmp/fasti-server), reached when the server setting names this machine: each user has a folder there,
 * and a file sent to a user lands in <server>/<receiver>/<sender>/<file>, so the receiver lists it with its
 * sender. The user is the last folder name of the key path given to FTP_Init; that folder holds the user's
 * key pair and certificate (made once, as the CryptoAPI stand-in's containers), and the certificate is
 * published under <server>/.keys at connect. FTP_StandElMass signs with the key (RSA over SHA-1) into the
 * 320-byte block the callers pass: signer's name (62 bytes), signature length (2 bytes), signature;
 * FTP_CheckElMass checks it against the signer's published certificate. */
#include "../CryptoApi/csp.h"

#include <dirent.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/stat.h>
#include <openssl/sha.h>

#define SIGN_BLOCK 320
#define SIGN_NAME 62
#define FILE_ATTRIBUTE_ARCHIVE 0x20

enum {
    OK = 0, NOT_INIT = 1, NO_KEYS = 2, BAD_SIGN_FORMAT = 35, BAD_SIGN = 38, NO_SENDER_KEY = 50,
    CONNECTED = 211, NO_SERVER = 212, NOT_CONNECTED = 213, NO_FILE = 220, WRITE_ERROR = 221,
    READ_ERROR = 222, NO_DIR = 223, SMALL_BUFFER = 224, BAD_NAME = 254
};

typedef void (*MessageCallBack)(int complete, int size);

typedef struct {
    DWORD dwFileAttributes;
    FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
    DWORD nFileSizeHigh, nFileSizeLow, dwReserved0, dwReserved1;
    char cFileName[260];
    char cAlternateFileName[14];
} WIN32_FIND_DATAA;

typedef struct {
    char *sender;
    char *name;
    struct stat st;
} entry;

static struct {
    int init, connected;
    char *user, *tempDir, *server, *root, *cwd;
    EVP_PKEY *key;
    X509 *cert;
    MessageCallBack callback;
    char **users;
    int userCount;
} S;

static char *format(const char *fmt, const char *a, const char *b, const char *c)
{
    size_t length = strlen(fmt) + strlen(a) + strlen(b ? b : "") + strlen(c ? c : "") + 1;
    char *text = malloc(length);
    snprintf(text, length, fmt, a, b ? b : "", c ? c : "");
    return text;
}

/* Windows paths from the settings: backslashes become slashes. */
static char *local_path(const char *path)
{
    char *p = strdup(path ? path : "");
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static int valid_name(const char *name)
{
    return name && *name && name[0] != '.' && !strchr(name, '/') && !strchr(name, '\\') && strlen(name) < 260;
}

static int make_dirs(const char *path)
{
    char *p = strdup(path);
    for (char *c = p + 1; *c; c++) {
        if (*c == '/') {
            *c = 0;
            mkdir(p, 0777);
            *c = '/';
        }
    }
    int ok = mkdir(p, 0777) == 0 || errno == EEXIST;
    free(p);
    return ok;
}

static int is_dir(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static char *server_root(void)
{
    const char *dir = getenv("FASTI_SERVER_DIR");
    return local_path(dir && *dir ? dir : "/tmp/fasti-server");
}

static int this_machine(const char *server)
{
    char host[256] = "";
    gethostname(host, sizeof host - 1);
    return server && (strcmp(server, "localhost") == 0 || strncmp(server, "127.", 4) == 0
                      || strcmp(server, "::1") == 0 || strcmp(server, host) == 0);
}

static void progress(int complete, int size)
{
    if (S.callback)
        S.callback(complete, size);
}

static int write_file(const char *path, const void *data, size_t size)
{
    char *tmp = format("%s.part", path, NULL, NULL);
    FILE *f = fopen(tmp, "wb");
    int ok = f && fwrite(data, 1, size, f) == size;
    ok = f && fclose(f) == 0 && ok && rename(tmp, path) == 0;
    if (!ok)
        unlink(tmp);
    free(tmp);
    return ok;
}

static unsigned char *read_file(const char *path, size_t *size)
{
    FILE *f = fopen(path, "rb");
    struct stat st;
    if (!f || fstat(fileno(f), &st) != 0) {
        if (f)
            fclose(f);
        return NULL;
    }
    unsigned char *data = malloc(st.st_size ? st.st_size : 1);
    *size = fread(data, 1, st.st_size, f);
    fclose(f);
    return data;
}

static int visible(const struct dirent *e)
{
    return e->d_name[0] != '.';
}

/* The files of the current folder: one subfolder per sender. */
static entry *list_files(int *count)
{
    struct dirent **senders = NULL, **files = NULL;
    int senderCount = scandir(S.cwd, &senders, visible, alphasort), n = 0, room = 16;
    entry *list = malloc(room * sizeof *list);
    for (int i = 0; i < senderCount; i++) {
        char *folder = format("%s/%s", S.cwd, senders[i]->d_name, NULL);
        int fileCount = is_dir(folder) ? scandir(folder, &files, visible, alphasort) : 0;
        for (int j = 0; j < fileCount; j++) {
            char *path = format("%s/%s", folder, files[j]->d_name, NULL);
            struct stat st;
            if (stat(path, &st) == 0 && S_ISREG(st.st_mode)) {
                if (n == room)
                    list = realloc(list, (room *= 2) * sizeof *list);
                list[n].sender = strdup(senders[i]->d_name);
                list[n].name = strdup(files[j]->d_name);
                list[n++].st = st;
            }
            free(path);
            free(files[j]);
        }
        if (fileCount > 0)
            free(files);
        free(folder);
        free(senders[i]);
    }
    if (senderCount > 0)
        free(senders);
    *count = n;
    return list;
}

static void free_list(entry *list, int count)
{
    for (int i = 0; i < count; i++) {
        free(list[i].sender);
        free(list[i].name);
    }
    free(list);
}

/* The server path of a file in the current folder, whoever sent it. */
static char *find_file(const char *filename)
{
    int count;
    char *path = NULL;
    entry *list = list_files(&count);
    for (int i = 0; i < count && !path; i++)
        if (strcmp(list[i].name, filename) == 0)
            path = format("%s/%s/%s", S.cwd, list[i].sender, filename);
    free_list(list, count);
    return path;
}

static FILETIME filetime(time_t t)
{
    uint64_t ticks = ((uint64_t)t + 11644473600ULL) * 10000000ULL;
    FILETIME ft = {(DWORD)ticks, (DWORD)(ticks >> 32)};
    return ft;
}

static void reset(void)
{
    EVP_PKEY_free(S.key);
    X509_free(S.cert);
    free(S.user);
    free(S.tempDir);
    free(S.server);
    free(S.root);
    free(S.cwd);
    S.key = NULL;
    S.cert = NULL;
    S.user = S.tempDir = S.server = S.root = S.cwd = NULL;
    S.init = S.connected = 0;
}

int FTP_Init(const char *keypath, const char *tempdir)
{
    reset();
    char *keys = local_path(keypath);
    size_t length = strlen(keys);
    while (length > 1 && keys[length - 1] == '/')
        keys[--length] = 0;
    const char *slash = strrchr(keys, '/');
    const char *user = slash ? slash + 1 : keys;
    int ok = valid_name(user) && is_dir(keys) && csp_load_container(keys, user, &S.key, &S.cert);
    if (ok) {
        S.user = strdup(user);
        S.tempDir = local_path(tempdir);
        S.init = 1;
    }
    free(keys);
    return ok ? OK : NO_KEYS;
}

void FTP_DeInit(void)
{
    reset();
}

int FTP_SetTumFormat(int format)
{
    return S.init ? OK : NOT_INIT;
}

int FTP_SetAlgorithm(int algorithm)
{
    return S.init ? OK : NOT_INIT;
}

int FTP_SetServerTimeOut(int seconds)
{
    return OK;
}

int FTP_SetLocalTimeOut(int seconds)
{
    return OK;
}

void FTP_SetPassiveMode(void)
{
}

void FTP_SetPassiveModeValue(int flag)
{
}

void FTP_RegCallback(MessageCallBack func)
{
    S.callback = func;
}

void FTP_SetParamMsg(void *hwnd, int messageid)
{
}

void FTP_SetVersionApp(const char *info)
{
}

/* Strings the library keeps, as FTP_GetMess's: the caller copies them and frees nothing. */
const char *FTP_GetUserName(void)
{
    return S.user ? S.user : "";
}

const char *FTP_GetCentreName(void)
{
    return S.server ? S.server : "";
}

const char *FTP_GetMess(int errorcode)
{
    switch (errorcode) {
    case OK: return "Операция выполнена успешно";
    case NOT_INIT: return "Библиотека не инициализирована";
    case NO_KEYS: return "Не найдены ключи пользователя";
    case BAD_SIGN_FORMAT: return "Неверный формат ЭЦП";
    case BAD_SIGN: return "ЭЦП не соответствует документу";
    case NO_SENDER_KEY: return "Не найден сертификат отправителя";
    case CONNECTED: return "Соединение уже установлено";
    case NO_SERVER: return "Сервер недоступен";
    case NOT_CONNECTED: return "Нет соединения с сервером";
    case NO_FILE: return "Файл не найден";
    case WRITE_ERROR: return "Ошибка записи файла";
    case READ_ERROR: return "Ошибка чтения файла";
    case NO_DIR: return "Каталог не найден";
    case SMALL_BUFFER: return "Недостаточный размер буфера";
    case BAD_NAME: return "Недопустимое имя файла или пользователя";
    default: return "Неизвестная ошибка";
    }
}

int FTP_Connect(const char *server, const char *port)
{
    if (!S.init)
        return NOT_INIT;
    if (S.connected)
        return CONNECTED;
    if (!this_machine(server))
        return NO_SERVER;
    char *root = server_root();
    char *home = format("%s/%s", root, S.user, NULL), *keys = format("%s/.keys", root, NULL, NULL);
    char *certPath = format("%s/.keys/%s.cer", root, S.user, NULL);
    progress(-31, 0);
    unsigned char *der = NULL;
    int derLength = i2d_X509(S.cert, &der);
    int ok = make_dirs(home) && make_dirs(keys) && write_file(certPath, der, (size_t)derLength);
    OPENSSL_free(der);
    free(keys);
    free(certPath);
    if (!ok) {
        free(root);
        free(home);
        return NO_SERVER;
    }
    free(S.server);
    free(S.root);
    free(S.cwd);
    S.server = strdup(server);
    S.root = root;
    S.cwd = home;
    S.connected = 1;
    return OK;
}

int FTP_isConnect(void)
{
    return S.init && S.connected;
}

void FTP_Disconnect(void)
{
    S.connected = 0;
}

int FTP_CurrentDir(char *dir)
{
    if (!S.connected)
        return NOT_CONNECTED;
    snprintf(dir, 256, "%s", *(S.cwd + strlen(S.root)) ? S.cwd + strlen(S.root) : "/");
    return OK;
}

/* An absolute path starts at the server's root; ".." stops there. */
int FTP_ChangeDir(const char *newdir)
{
    if (!S.connected)
        return NOT_CONNECTED;
    char *path = local_path(newdir);
    char *target = strdup(path[0] == '/' ? S.root : S.cwd), *save = NULL;
    int ok = 1;
    for (char *part = strtok_r(path, "/", &save); part && ok; part = strtok_r(NULL, "/", &save)) {
        if (strcmp(part, ".") == 0)
            continue;
        if (strcmp(part, "..") == 0) {
            if (strlen(target) > strlen(S.root))
                *strrchr(target, '/') = 0;
            continue;
        }
        char *next = format("%s/%s", target, part, NULL);
        ok = valid_name(part);
        free(target);
        target = next;
    }
    free(path);
    if (!ok || !is_dir(target)) {
        free(target);
        return NO_DIR;
    }
    free(S.cwd);
    S.cwd = target;
    return OK;
}

int FTP_GetUserList(char ***list, int *countusers)
{
    if (!S.connected)
        return NOT_CONNECTED;
    for (int i = 0; i < S.userCount; i++)
        free(S.users[i]);
    free(S.users);
    struct dirent **names = NULL;
    int count = scandir(S.root, &names, visible, alphasort);
    S.users = malloc((count > 0 ? count : 1) * sizeof(char *));
    S.userCount = 0;
    for (int i = 0; i < count; i++) {
        char *path = format("%s/%s", S.root, names[i]->d_name, NULL);
        if (is_dir(path))
            S.users[S.userCount++] = strdup(names[i]->d_name);
        free(path);
        free(names[i]);
    }
    free(names);
    *list = S.users;
    *countusers = S.userCount;
    return OK;
}

int FTP_PutBuffer(const unsigned char *buffer, int size, const char *filename, const char *user)
{
    if (!S.connected)
        return NOT_CONNECTED;
    if (!valid_name(filename) || !valid_name(user) || size < 0)
        return BAD_NAME;
    char *folder = format("%s/%s/%s", S.root, user, S.user);
    char *path = format("%s/%s", folder, filename, NULL);
    progress(-5, size);
    int ok = make_dirs(folder) && write_file(path, buffer, (size_t)size);
    free(folder);
    free(path);
    if (!ok)
        return WRITE_ERROR;
    progress(size, size);
    return OK;
}

int FTP_PutFile(const char *filename, const char *user)
{
    char *path = local_path(filename);
    const char *slash = strrchr(path, '/');
    size_t size = 0;
    unsigned char *data = S.connected ? read_file(path, &size) : NULL;
    int result = !S.connected ? NOT_CONNECTED : !data ? READ_ERROR
                 : FTP_PutBuffer(data, (int)size, slash ? slash + 1 : path, user);
    free(data);
    free(path);
    return result;
}

int FTP_GetFileTo(const char *filename, const char *savepath)
{
    if (!S.connected)
        return NOT_CONNECTED;
    if (!valid_name(filename))
        return BAD_NAME;
    char *source = find_file(filename);
    if (!source)
        return NO_FILE;
    char *target = local_path(savepath);
    if (!*target || target[strlen(target) - 1] == '/' || is_dir(target)) {
        char *file = format("%s/%s", *target ? target : ".", filename, NULL);
        free(target);
        target = file;
    }
    size_t size = 0;
    unsigned char *data = read_file(source, &size);
    int result = !data ? READ_ERROR : write_file(target, data, size) ? OK : WRITE_ERROR;
    if (result == OK)
        progress((int)size, (int)size);
    free(data);
    free(source);
    free(target);
    return result;
}

/* Into the process's current folder. */
int FTP_GetFile(const char *filename)
{
    return FTP_GetFileTo(filename, ".");
}

int FTP_DelFile(const char *filename)
{
    if (!S.connected)
        return NOT_CONNECTED;
    if (!valid_name(filename))
        return BAD_NAME;
    char *path = find_file(filename);
    int result = !path ? NO_FILE : unlink(path) == 0 ? OK : WRITE_ERROR;
    free(path);
    return result;
}

int FTP_List_Count(int *count)
{
    if (!S.connected)
        return NOT_CONNECTED;
    free_list(list_files(count), *count);
    return OK;
}

/* Names separated by CR LF; the buffer holds listsize bytes when that is given, else 4000 (the callers'). */
int FTP_List(char *list, int *listsize, int listtype)
{
    if (!S.connected)
        return NOT_CONNECTED;
    int count, room = *listsize > 0 ? *listsize : 4000, used = 0, result = OK;
    entry *files = list_files(&count);
    list[0] = 0;
    for (int i = 0; i < count && result == OK; i++) {
        int length = (int)strlen(files[i].name) + 2;
        if (used + length >= room)
            result = SMALL_BUFFER;
        else
            used += sprintf(list + used, "%s\r\n", files[i].name);
    }
    free_list(files, count);
    *listsize = used;
    return result;
}

/* files and owners are arrays of maxcount blocks: WIN32_FIND_DATA each, and the sender's name (1024 bytes). */
int FTP_ListToWin(WIN32_FIND_DATAA **files, char **owners, int maxcount, int *count)
{
    if (!S.connected)
        return NOT_CONNECTED;
    int total;
    entry *list = list_files(&total);
    *count = total < maxcount ? total : maxcount;
    for (int i = 0; i < *count; i++) {
        WIN32_FIND_DATAA *data = files[i];
        memset(data, 0, sizeof *data);
        data->dwFileAttributes = FILE_ATTRIBUTE_ARCHIVE;
        data->ftCreationTime = filetime(list[i].st.st_ctime);
        data->ftLastAccessTime = filetime(list[i].st.st_atime);
        data->ftLastWriteTime = filetime(list[i].st.st_mtime);
        data->nFileSizeHigh = (DWORD)((uint64_t)list[i].st.st_size >> 32);
        data->nFileSizeLow = (DWORD)list[i].st.st_size;
        snprintf(data->cFileName, sizeof data->cFileName, "%s", list[i].name);
        snprintf(owners[i], 1024, "%s", list[i].sender);
    }
    free_list(list, total);
    return OK;
}

int FTP_StandElMass(const unsigned char *document, int size, unsigned char *outdata)
{
    if (!S.init)
        return NOT_INIT;
    unsigned char digest[SHA_DIGEST_LENGTH];
    size_t length = SIGN_BLOCK - SIGN_NAME - 2;
    SHA1(document, (size_t)size, digest);
    memset(outdata, 0, SIGN_BLOCK);
    if (strlen(S.user) >= SIGN_NAME || !csp_sign_sha1(S.key, digest, outdata + SIGN_NAME + 2, &length))
        return NO_KEYS;
    memcpy(outdata, S.user, strlen(S.user));
    outdata[SIGN_NAME] = (unsigned char)length;
    outdata[SIGN_NAME + 1] = (unsigned char)(length >> 8);
    return OK;
}

int FTP_CheckElMass(const unsigned char *document, int size, const unsigned char *signdata)
{
    if (!S.init)
        return NOT_INIT;
    char signer[SIGN_NAME + 1];
    memcpy(signer, signdata, SIGN_NAME);
    signer[SIGN_NAME] = 0;
    size_t length = signdata[SIGN_NAME] | (size_t)signdata[SIGN_NAME + 1] << 8;
    if (!valid_name(signer) || length == 0 || length > SIGN_BLOCK - SIGN_NAME - 2)
        return BAD_SIGN_FORMAT;
    char *root = server_root();
    char *certPath = format("%s/.keys/%s.cer", root, signer, NULL);
    FILE *f = fopen(certPath, "rb");
    X509 *cert = f ? d2i_X509_fp(f, NULL) : NULL;
    if (f)
        fclose(f);
    free(root);
    free(certPath);
    if (!cert)
        return NO_SENDER_KEY;
    unsigned char digest[SHA_DIGEST_LENGTH];
    SHA1(document, (size_t)size, digest);
    int ok = csp_verify_sha1(X509_get0_pubkey(cert), digest, signdata + SIGN_NAME + 2, length);
    X509_free(cert);
    return ok ? OK : BAD_SIGN;
}
