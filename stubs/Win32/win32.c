/* Stand-in for the Win32 functions (user32, gdi32, kernel32) that ZenraBex declares with DllImport and that Mono on
 * Linux lacks. Mono's dllmap (dllmap.config) sends those imports here. Each does what the host allows: focus and caret
 * go to Mono's own window driver (XplatUI), rounded regions are real libgdiplus regions (Mono's Region.FromHrgn takes
 * those), and what has no counterpart here (system menu, Win32 clipboard, metafile copies) reports failure. */
#include <dlfcn.h>
#include <stddef.h>

typedef int BOOL;
typedef void *HANDLE;

/* ---- Mono's window driver, reached through the embedding API of the running mono process ---- */
static void *xplatui_method(const char *name, int argc)
{
    static void *klass;
    void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    if (!klass && image_loaded && class_from_name) {
        void *image = image_loaded("System.Windows.Forms");
        if (image) klass = class_from_name(image, "System.Windows.Forms", "XplatUI");
    }
    return klass && method_from_name ? method_from_name(klass, name, argc) : NULL;
}

static void *invoke(void *method, void **args, int *ok)
{
    void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    void *exc = NULL, *result = NULL;
    if (method && runtime_invoke) result = runtime_invoke(method, NULL, args, &exc);
    *ok = method && runtime_invoke && !exc;
    return result;
}

/* user32 */
HANDLE GetFocus(void)
{
    void *(*unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
    int ok;
    void *boxed = invoke(xplatui_method("GetFocus", 0), NULL, &ok);
    return ok && boxed && unbox ? *(HANDLE *)unbox(boxed) : NULL;
}

BOOL HideCaret(HANDLE hWnd)
{
    unsigned char visible = 0;
    void *args[] = { &hWnd, &visible };
    int ok;
    invoke(xplatui_method("CaretVisible", 2), args, &ok);
    return ok;
}

/* There is no system menu on this host, so the close box cannot be greyed through it. */
HANDLE GetSystemMenu(HANDLE hWnd, BOOL bRevert) { return NULL; }
BOOL EnableMenuItem(HANDLE hMenu, unsigned uIDEnableItem, unsigned uEnable) { return -1; }
BOOL DrawMenuBar(HANDLE hWnd) { return 0; }

/* No Win32 clipboard here (Mono keeps its own): opening it fails, so callers take their failure path. */
BOOL OpenClipboard(HANDLE hWndNewOwner) { return 0; }
BOOL EmptyClipboard(void) { return 0; }
HANDLE SetClipboardData(unsigned uFormat, HANDLE hMem) { return NULL; }
BOOL CloseClipboard(void) { return 1; }

/* ---- gdi32: regions are libgdiplus regions, which is what Mono's HRGN is ---- */
typedef int (*gdip_fn)();
static gdip_fn gdip(const char *name)
{
    static void *lib;
    if (!lib) lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    return lib ? (gdip_fn)dlsym(lib, name) : NULL;
}

#define MAX_REGIONS 256
static HANDLE regions[MAX_REGIONS];

/* The region of the rectangle (left, top)-(right, bottom) whose corners are quarter ellipses of w x h. */
HANDLE CreateRoundRectRgn(int left, int top, int right, int bottom, int w, int h)
{
    int (*arc)(HANDLE, int, int, int, int, float, float) = (int (*)(HANDLE, int, int, int, int, float, float))gdip("GdipAddPathArcI");
    HANDLE path = NULL, region = NULL;
    int i;
    if (!arc || gdip("GdipCreatePath")(0, &path) != 0) return NULL;
    if (w > right - left) w = right - left;
    if (h > bottom - top) h = bottom - top;
    if (w > 0 && h > 0) {
        arc(path, left, top, w, h, 180.0f, 90.0f);
        arc(path, right - w, top, w, h, 270.0f, 90.0f);
        arc(path, right - w, bottom - h, w, h, 0.0f, 90.0f);
        arc(path, left, bottom - h, w, h, 90.0f, 90.0f);
        gdip("GdipClosePathFigure")(path);
    } else
        gdip("GdipAddPathRectangleI")(path, left, top, right - left, bottom - top);
    gdip("GdipCreateRegionPath")(path, &region);
    gdip("GdipDeletePath")(path);
    for (i = 0; region && i < MAX_REGIONS && regions[i]; i++) ;
    if (region && i < MAX_REGIONS) regions[i] = region;
    return region;
}

/* Deletes a region made above; any other handle is not a GDI object of this library. */
BOOL DeleteObject(HANDLE hObject)
{
    int i;
    for (i = 0; hObject && i < MAX_REGIONS; i++)
        if (regions[i] == hObject) {
            regions[i] = NULL;
            return gdip("GdipDeleteRegion")(hObject) == 0;
        }
    return 0;
}

BOOL DeleteDC(HANDLE hdc) { return 0; }

/* Metafile.GetHenhmetafile on Mono hands out the handle the Metafile object still owns: no copy is made, and
 * "deleting" that handle leaves it to its owner. */
HANDLE CopyEnhMetaFile(HANDLE hemfSrc, const char *lpszFile) { return NULL; }
BOOL DeleteEnhMetaFile(HANDLE hemf) { return hemf != NULL; }

/* ---- kernel32 ---- */
#define ES_CONTINUOUS 0x80000000u
static unsigned execution_state = ES_CONTINUOUS;

/* Records the requested state and returns the previous one; nothing on this host puts the machine to sleep here. */
unsigned SetThreadExecutionState(unsigned esFlags)
{
    unsigned previous = execution_state;
    if (esFlags & ES_CONTINUOUS) execution_state = esFlags;
    return previous;
}

BOOL FreeLibrary(HANDLE hModule) { return 0; }
void ReleaseActCtx(HANDLE hActCtx) { }
