/* Stand-in for MFC_DLL.dll, the maker's native window library (src/DRADAVAN/ExtDLL.cs), with only the
   entry points the code calls. Linux has no Windows windows to read: every window has one child
   (index 0), and no window gives text, so GetWinMorSession falls back to its Winlink debug file.
   Built by stubs/build into libMFC_DLL.so, which DllImport("MFC_DLL.dll") loads from LD_LIBRARY_PATH. */
#include <string.h>

unsigned int GetChildWindowByIndex(unsigned int hWindow, unsigned int nChildWindow)
{
    return nChildWindow == 0 ? hWindow + 1 : 0;
}

/* The returned string is freed by the marshaller, so it is allocated with malloc (strdup). */
char *CWnd_GetText(unsigned int hWindow, unsigned int theStringSize, const char *theString)
{
    return strdup("");
}

/* No window has a labelled child here, so a label finds none. */
unsigned int GetChildWindowByKey(unsigned int hWindow, const char *theChildSearchKey)
{
    return 0;
}
