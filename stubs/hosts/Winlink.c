/* Stand-in for the Winlink (RMS Express) program: a process named "Winlink" that only waits, so that
   Get WinMor finds it by name (Ctrl.NavigateToWindow) and goes on to read its window through MFC_DLL.
   Start it before Get WinMor: Winlink & */
#include <unistd.h>

int main(void)
{
    for (;;) pause();
}
