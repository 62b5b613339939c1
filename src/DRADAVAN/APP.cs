/******************************************************************************
 * Program:            APP.cs                                                 *
 *                                                                            *
 * Summary:            Contains Application Variables for APP_LOG.    *
 *                                                                            *
 ******************************************************************************/

using System;
using System.IO;
using System.Windows.Forms;

namespace DRADAVAN
{
    /// <summary>
    /// Static helpers for the Windows Forms application: a one-line description of the running
    /// build, exception text for display or logging, trimming trailing segments from a
    /// backslash-separated path, and readable text for AppErrorCode values.
    /// </summary>
    public class APP
    {
        //-----------------------------------------------------------------------------
        // GetApplicationConfigInfo()
        //-----------------------------------------------------------------------------

        public static string GetApplicationConfigInfo()
        {
            string productName = Application.ProductName;
            string productVersion = Application.ProductVersion;

            string executableDate = GetExecutableDate();

            // Combines ProductName and ProductVersion, both read from the entry assembly's
            // attributes, with the executable's last write time to give a single line of the form
            // name - Ver: version - timestamp.
            string returnString = string.Format("{0} - Ver: {1} - {2}", productName, productVersion, executableDate);

            return returnString;
        }

        //-----------------------------------------------------------------------------
        // GetExecutableDate()
        //-----------------------------------------------------------------------------

        public static string GetExecutableDate()
        {
            string applicationVersionString;

            string executableFullPathString = Application.ExecutablePath;

            // The timestamp is the file system's last modification time of the running executable,
            // in local time, so it reflects when that file was last written and is independent of
            // the version attributes.
            DateTime updateDateTime = new FileInfo(executableFullPathString).LastWriteTime; // LastWriteTime

            // Formatting with "{0}" uses the current culture's general date and time pattern, so
            // the same timestamp reads differently on machines with different regional settings.
            applicationVersionString = string.Format("{0}", updateDateTime);

            return applicationVersionString;
        }


        //-----------------------------------------------------------------------------
        // ShowException()
        //-----------------------------------------------------------------------------

        public static string ShowException(Exception e)
        {
            string returnString = "EXCEPTION:\r\n";

            returnString = returnString + "Source=" + e.Source + "\r\n";
            returnString = returnString + "Message=" + e.Message + "\r\n";
            // Exception.ToString already contains the type, message, stack trace and any inner
            // exceptions, so the message text appears twice in the result; a null exception throws
            // at the first property access.
            returnString = returnString + "String=" + e.ToString() + "\r\n";

            return returnString;
        }

        //-----------------------------------------------------------------------------
        // GetParentDirectory(string theStartingDirectory, int theLevel)
        //-----------------------------------------------------------------------------
        public static string GetParentDirectory(string theStartingDirectory, int theLevel = 1)
        {
            string returnString = "";

            // A negative level returns the input unchanged, even when it is null; for any other
            // level a null starting directory throws at Split.
            if (theLevel < 0)
                return theStartingDirectory;

            char[] delimiter = { '\\' };
            // Only backslash separates segments, so a path written with forward slashes is a
            // single segment and comes back unchanged for every non-negative level.
            string[] words = theStartingDirectory.Split(delimiter);

            int upperBound = words.GetUpperBound(0);

            // Trace "C:\a\b\c": the segments C:, a, b, c give an upper bound of 3; level 1 keeps
            // indices 0 to 2 giving "C:\a\b", level 2 gives "C:\a", and level 3 or more is not
            // below the bound, so the whole input is returned rather than "C:". Level 0 rebuilds
            // the full path, and a trailing backslash adds an empty last segment that counts as
            // one level.
            if (theLevel < upperBound)
            {
                for (int i = 0; i <= (upperBound - theLevel); i++)
                {
                    // The first segment is taken without a leading separator and the later ones
                    // are joined with one, so empty leading segments, as in a path starting with
                    // two backslashes, are rebuilt as they were.
                    returnString = (i == 0) ? words[i] : returnString + @"\" + words[i];
                }
            }
            else
            {
                returnString = theStartingDirectory;
            }

            return returnString;
        }
    
        //-----------------------------------------------------------------------------
        // AppErrorCode_Message(AppErrorCode theAppErrorCode)
        //-----------------------------------------------------------------------------
        public static string AppErrorCode_Message(AppErrorCode theAppErrorCode)
        {
            string message = "";

            // Any AppErrorCode value without a case here maps to an empty string through the
            // default label; its position first in the switch does not affect matching.
            switch (theAppErrorCode)
            {
                default:
                    message = "";
                    break;
                case AppErrorCode.APP_Error:
                    message = "Unknown Error";
                    break;
                case AppErrorCode.APP_Error_Exception:
                    message = "Exception Occurred";
                    break;
                case AppErrorCode.APP_Error_NoDocument:
                    message = "No Document";
                    break;
                case AppErrorCode.APP_Error_NoFilename:
                    message = "No Filename";
                    break;
                case AppErrorCode.APP_Error_NoPassword_QRZ:
                    message = "No Password for QRZ XML Login";
                    break;
                case AppErrorCode.APP_Error_NoSearchKey_QRZ:
                    message = "No Search Key for QRZ (Callsign)";
                    break;
                case AppErrorCode.APP_Error_NoSessionKey_QRZ:
                    message = "No Session Key: Bad UserID or Password";
                    break;
                case AppErrorCode.APP_Error_CallsignNotFound_QRZ:
                    message = "Callsign Not Found";
                    break;
                case AppErrorCode.APP_Error_NoURL:
                    message = "No URL";
                    break;
                case AppErrorCode.APP_Error_NoUserID_QRZ:
                    message = "No User ID for QRZ XML Login";
                    break;

                case AppErrorCode.APP_OK:
                    message = "OK";
                    break;
            }

            return message;
        }
    }
}
