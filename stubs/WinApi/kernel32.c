/* Stand-in for the Windows kernel32.dll: LoadLibrary, GetProcAddress and FreeLibrary, as the code declares them
   (006 WinApi/KernelApi.cs, ANSI strings), over dlopen, dlsym and dlclose. LoadLibrary takes the Windows name or
   path the settings give: a shared library at that path (with / for \ and without a drive letter) loads as it is;
   otherwise "C:\Dir\Name.dll" loads libname.so, the native stand-in beside this library (stubs/, built with it),
   or else from the system's library path. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <errno.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#define ERROR_MOD_NOT_FOUND 126

void *LoadLibrary(const char *fileName)
{
    char path[PATH_MAX], name[PATH_MAX], here[PATH_MAX];
    void *handle;
    size_t i, length;

    if (!fileName || !*fileName) {
        errno = ERROR_MOD_NOT_FOUND;
        return 0;
    }
    snprintf(path, sizeof path, "%s", fileName);
    for (i = 0; path[i]; i++)
        if (path[i] == '\\')
            path[i] = '/';
    if (isalpha((unsigned char)path[0]) && path[1] == ':')
        memmove(path, path + 2, strlen(path + 2) + 1);
    if (strchr(path, '/') && (handle = dlopen(path, RTLD_NOW)))
        return handle;

    /* The file's name without folder and extension, in lower case. */
    const char *base = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
    snprintf(name, sizeof name, "%s", base);
    length = strlen(name);
    if (length > 4 && strcasecmp(name + length - 4, ".dll") == 0)
        name[length - 4] = 0;
    for (i = 0; name[i]; i++)
        name[i] = (char)tolower((unsigned char)name[i]);

    Dl_info self;
    if (dladdr((void *)LoadLibrary, &self) && self.dli_fname && strrchr(self.dli_fname, '/')) {
        int folder = (int)(strrchr(self.dli_fname, '/') - self.dli_fname);
        snprintf(here, sizeof here, "%.*s/lib%s.so", folder, self.dli_fname, name);
        if ((handle = dlopen(here, RTLD_NOW)))
            return handle;
    }
    snprintf(here, sizeof here, "lib%s.so", name);
    if ((handle = dlopen(here, RTLD_NOW)))
        return handle;
    errno = ERROR_MOD_NOT_FOUND;
    return 0;
}

void *GetProcAddress(void *hModule, const char *procName)
{
    return hModule && procName ? dlsym(hModule, procName) : 0;
}

int FreeLibrary(void *hModule)
{
    return hModule && dlclose(hModule) == 0;
}
