/*
 * Declares static entry points into the Windows Advapi32 library and two native libraries,
 * Win32_DLL.dll and MFC_DLL.dll, so managed code can call native routines as methods of ExtDLL.
 * The class holds no state. Each native function is bound by its EntryPoint on first call, so a
 * missing DLL or export only throws when that method is first used. The window routines pass
 * window handles as uint values, so a handle returned by one call can be passed into the next.
 * Every import except InitiateSystemShutdown uses Cdecl.
 */
using System.Runtime.InteropServices;

namespace DRADAVAN
{
    /// <summary>
    /// When arrays are passed as arguments in either direction only a pointer is passed. It is the callers responsibility to archive garbage collection when deallocating an array
    /// </summary>
    public class ExtDLL
    {

        ///<Summary>
        ///Native DLL External functions - Operating System Calls
        ///</summary>
        [DllImport("Advapi32.dll", EntryPoint = "InitiateSystemShutdown")]
        public static extern bool InitiateSystemShutdown(string theMachineName, string theMessage, uint theTimeout, bool isForceAppsToClose, bool isRestart);

        ///<summary>
        ///Native DLL External functions - Win32 DLL CALLS
        ///</summary>
        /// If the cdecl convention is used the calling program will remove any arguments pushed on the stack after return from the C library
        [DllImport("Win32_DLL.dll", EntryPoint = "NextChar", CallingConvention = CallingConvention.Cdecl)]
        public static extern char NextChar(char CH);

        /// <summary>
        /// A C# int and a C int are both 32 bits, so the arguments and result pass through
        /// unchanged.
        /// </summary>
        [DllImport("Win32_DLL.dll", EntryPoint = "MultiplyIntegers", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MultiplyIntegers(int A, int B);

        /// <summary>
        /// A C# float maps directly to a 32-bit C float, so no conversion takes place.
        /// </summary>
        [DllImport("Win32_DLL.dll", EntryPoint = "MultiplyFloats", CallingConvention = CallingConvention.Cdecl)]
        public static extern float MultiplyFloats(float A, float B);

        /// <summary>
        /// Both arguments and the result are 64-bit doubles passed by value.
        /// </summary>
        [DllImport("Win32_DLL.dll", EntryPoint = "DivideDoubles", CallingConvention = CallingConvention.Cdecl)]
        public static extern double DivideDoubles(double A, double B);

        /// <summary>
        /// Each LPStr argument is sent as a null-terminated ANSI copy. The returned native char
        /// pointer is converted by the marshaller into a new managed string.
        /// </summary>
        [DllImport("Win32_DLL.dll", EntryPoint = "AddStrings", CallingConvention = CallingConvention.Cdecl)]
        public static extern string AddStrings([MarshalAs(UnmanagedType.LPStr)] string A, [MarshalAs(UnmanagedType.LPStr)] string B, [MarshalAs(UnmanagedType.LPStr)] string C);

        /// <summary>
        /// Neither this nor ResetDebugFile takes arguments or returns a value, so nothing is
        /// marshalled.
        /// </summary>
        [DllImport("Win32_DLL.dll", EntryPoint = "RestartSystem", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RestartSystem();

        [DllImport("Win32_DLL.dll", EntryPoint = "ResetDebugFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ResetDebugFile();

        ///<summary>
        ///Native DLL External functions - Window Enumeration
        ///</summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "GetWindowInformation", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetWindowInformation(uint pWindow, [MarshalAs(UnmanagedType.LPStr)] string pString);

        [DllImport("MFC_DLL.dll", EntryPoint = "TestRoutine", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TestRoutine();

        /// <summary>
        /// theResult is marshalled in only, like every string parameter here, so the caller gets
        /// text back through the return value, not through theResult.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "AppWinFunction", CallingConvention = CallingConvention.Cdecl)]
        public static extern string AppWinFunction(uint theWindowHandle, [MarshalAs(UnmanagedType.LPStr)] string theWindowCommand, [MarshalAs(UnmanagedType.LPStr)] string theResult);

        /// <summary>
        /// The handle returned here can be passed as hWindow to the other window calls below.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "GetChildWindowByIndex", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetChildWindowByIndex(uint hWindow, uint nChildWindow);

        /// <summary>
        /// theChildSearchKey is sent as an ANSI copy, so characters outside the current code page
        /// are replaced before the native side sees them.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "GetChildWindowByKey", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GetChildWindowByKey(uint hWindow, [MarshalAs(UnmanagedType.LPStr)] string theChildSearchKey);

        [DllImport("MFC_DLL.dll", EntryPoint = "TestSubroutine", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TestSubroutine(uint theWindowHandle);

        /// <summary>
        /// nFlashes is a signed 32-bit count passed by value.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_Flash", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint CWnd_Flash(uint hWindow, int nFlashes);

        /// <summary>
        /// This and CWnd_GetTopWindow both take and return a window handle as a uint.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_GetDesktopWindow", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint CWnd_GetDesktopWindow(uint hWindow);

        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_GetTopWindow", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint CWnd_GetTopWindow(uint hWindow);

        /// <summary>
        /// Because a .NET string is marshalled in only, text the native side writes into theString
        /// is not copied back. The window text reaches the caller through the return value.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_GetText", CallingConvention = CallingConvention.Cdecl)]
        public static extern string CWnd_GetText(uint hWindow, uint theStringSize, [MarshalAs(UnmanagedType.LPStr)] string theString);

        /// <summary>
        /// The new text is sent as a null-terminated ANSI copy of theString.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_SetText", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CWnd_SetText(uint hWindow, [MarshalAs(UnmanagedType.LPStr)] string theString);

        /// <summary>
        /// This and CWnd_RightClick take only the target window handle and return nothing.
        /// </summary>
        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_LeftClick", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CWnd_LeftClick(uint hWindow);

        [DllImport("MFC_DLL.dll", EntryPoint = "CWnd_RightClick", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CWnd_RightClick(uint hWindow);


    }
}
