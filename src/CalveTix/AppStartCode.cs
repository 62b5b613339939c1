///////////////////////////////////////////////////////////////////////////////////////////
//
//        FILE ...... GlobalDefs.cs
//        PURPOSE ... This file contains global defines used in the software.
//
///////////////////////////////////////////////////////////////////////////////////////////

using System.Windows.Forms;

namespace CalveTix
{
    //*************************************************************************************
    //* This is the enumeration definition of the codes returned when the Start method is *
    //* called.                                                                           *
    //*************************************************************************************
    internal enum AppStartCode
    {
        /// <summary>
        /// Only Started is zero. Found is a separate success code, used when the lookup succeeds
        /// rather than the launch.
        /// </summary>
        Started = 0,            // The Program was started.
        Failure,                // The program failed to start.
        Running,                // The program is already running.
        /// <summary>
        /// Values follow declaration order, so reordering these members changes the codes that
        /// callers see.
        /// </summary>
        NotInstalled,           // Application is not installed.
        NotConfigured,          // Application is not configured for use.
        Found                   // Application was successfully found in the registry.
    };
}
