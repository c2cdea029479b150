/* Stand-in for the Windows user32.dll: the functions the code declares (002 and 005 Win32Helper.cs, 004
   Helper/NativeMethods.cs, 008 Logics/MdiWorkLogic.cs and NativeMethods/User32Api.cs, 005
   Extensions/RichTextBoxExtensions.cs; strings come as UTF-8, Mono's ANSI). It answers as a plain desktop:
   - FindWindow finds the taskbar ("Shell_TrayWnd", see shell32.c) and no other window;
   - MessageBoxW shows the text in a message box of the running program's WinForms (reached through Mono's embedding
     API) and answers the button pressed (IDOK for an OK box); outside Mono it writes the text to stderr, answers IDOK;
   - the calls on the program's own windows do the plainest thing, since those windows are Mono's, not this
     library's: SendMessage answers 0 and changes nothing (WM_MDINEXT does not bring an MDI child forward,
     EM_SETCHARFORMAT leaves a rich text box's format), AnimateWindow animates nothing and answers TRUE, a window's
     system menu is empty (GetSystemMenu gives a handle, GetMenuItemCount 0, RemoveMenu FALSE, DrawMenuBar TRUE). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define IDOK 1
#define MB_TYPEMASK 0x0F
#define MB_ICONMASK 0xF0

static const char TaskbarClass[] = "Shell_TrayWnd";
static const char TaskbarWindow[] = "taskbar";
static const char SystemMenu[] = "system menu";

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    if (lpClassName && strcmp(lpClassName, TaskbarClass) == 0)
        return (void *)TaskbarWindow;
    return 0;
}

/* Mono's embedding API, from the running mono process. */
#define MONO(type, name, args) type (*name) args = (type (*) args)dlsym(RTLD_DEFAULT, #name)

static void find_winforms(void *assembly, void *image)
{
    MONO(void *, mono_assembly_get_image, (void *));
    MONO(const char *, mono_image_get_name, (void *));
    void *candidate = mono_assembly_get_image(assembly);
    if (strcmp(mono_image_get_name(candidate), "System.Windows.Forms") == 0)
        *(void **)image = candidate;
}

int MessageBoxW(int hWnd, const char *text, const char *caption, unsigned int options)
{
    MONO(void *, mono_domain_get, (void));
    MONO(void *, mono_thread_attach, (void *));
    MONO(void, mono_assembly_foreach, (void (*)(void *, void *), void *));
    MONO(void *, mono_method_desc_new, (const char *, int));
    MONO(void *, mono_method_desc_search_in_image, (void *, void *));
    MONO(void, mono_method_desc_free, (void *));
    MONO(void *, mono_string_new, (void *, const char *));
    MONO(void *, mono_runtime_invoke, (void *, void *, void **, void **));
    MONO(void *, mono_object_unbox, (void *));

    if (mono_domain_get && mono_runtime_invoke) {
        void *domain = mono_domain_get();
        void *winforms = 0, *show = 0;
        mono_thread_attach(domain);
        mono_assembly_foreach(find_winforms, &winforms);
        if (winforms) {
            void *desc = mono_method_desc_new("System.Windows.Forms.MessageBox:Show(string,string,"
                "System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon)", 1);
            show = mono_method_desc_search_in_image(desc, winforms);
            mono_method_desc_free(desc);
        }
        if (show) {
            /* MessageBoxButtons, MessageBoxIcon and DialogResult carry the MB_ and ID values. */
            int buttons = options & MB_TYPEMASK, icon = options & MB_ICONMASK;
            void *args[4] = { mono_string_new(domain, text ? text : ""), mono_string_new(domain, caption ? caption : ""),
                              &buttons, &icon };
            void *exception = 0;
            void *result = mono_runtime_invoke(show, 0, args, &exception);
            if (!exception && result)
                return *(int *)mono_object_unbox(result);
        }
    }
    fprintf(stderr, "%s: %s\n", caption ? caption : "", text ? text : "");
    return IDOK;
}

intptr_t SendMessage(void *hWnd, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}

int AnimateWindow(void *hWnd, int32_t time, uint32_t flags)
{
    return 1;
}

void *GetSystemMenu(void *hWnd, int bRevert)
{
    return bRevert ? 0 : (void *)SystemMenu;
}

int GetMenuItemCount(void *hMenu)
{
    return hMenu ? 0 : -1;
}

int DrawMenuBar(void *hWnd)
{
    return 1;
}

int RemoveMenu(void *hMenu, uint32_t uPosition, uint32_t uFlags)
{
    return 0;
}
