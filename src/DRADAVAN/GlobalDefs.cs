using System.Collections.Generic;
using System.Windows.Forms;

namespace DRADAVAN
{
    /// <summary>
    /// These are the Numeric Identifiers for the common log formats.
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// The values count up from zero in declaration order, so inserting a new format in the
        /// middle shifts every later number.
        /// </summary>
        HRD5 = 0,       // Identifies this log as in HRD5 format
        N1MM,           // Identifies this log as in N1MM Format
        DXLAB,          // Identifies this log as in DXLAB Format
        PRIRENIA,
        ADIF,
        /// <summary>
        /// UNKNOWN and ERROR come after the real formats, so code that tests for a known format can
        /// compare against UNKNOWN.
        /// </summary>
        UNKNOWN,
        ERROR
    };


    public enum AppErrorCode
    {
        /// <summary>
        /// Only APP_OK is zero, so a nonzero result always means one of the listed errors.
        /// </summary>
        APP_OK = 0,
        APP_Error_NoSearchKey_QRZ,
        APP_Error_NoURL,
        APP_Error_NoFilename,
        APP_Error_NoDocument,
        APP_Error_NoUserID_QRZ,
        APP_Error_NoPassword_QRZ,
        APP_Error_NoSessionKey_QRZ,
        APP_Error_CallsignNotFound_QRZ,
        APP_Error_Exception,
        APP_Error
    };
    /// <summary>
    /// Native is zero, so a default-initialised option selects it.
    /// </summary>
    public enum ADIF_Option
    {
        Native = 0,
        PRIRENIA,
        HRD5,
        LOTW,
        ADIF_2,
        ADIF_3,
        ADX_3,
        Unknown
    }

    public enum DatabaseError
    {
        /// <summary>
        /// OK is zero, so an unset DatabaseError reads as success.
        /// </summary>
        OK = 0,
        DataSourceError,
        TableNameError,
        ColumnNameError,
        ConnectionStateError,
        QueryError,
        CommandError,
        ReaderError,
        AdapterError,
        DataSetError,
        DataTableError,
        DataFieldError,
        ArgumentError,
        DataError,
        ExceptionOccurred,
        UnknownError
    };

    public enum DataGramCommand
    {
        Login = 0,
        Logout,
        Message,
        List,
        /// <summary>
        /// None is last, so adding a command before it changes its number.
        /// </summary>
        None
    };

    public enum XmlNodeTextOption
    {
        XNTO_FirstText = 0,             // Gets first '#Text' node - Should be most common
        XNTO_AllText,                   // Returns all text mashed together.
        XNTO_InnerText,                 // Returns Inner Text of Node.
        XNTO_InnerXml,                  // Returns Inner Xml of Node.
        XNTO_FirstChildValue,           // Gets first Child's Value - Works with SelectSingleNode.
        XNTO_FirstChildInnerText,       // Gets first Child's Inner Text.
        XNTO_FirstChildInnerXml,        // Gets first Child's Inner Xml.
        /// <summary>
        /// XNTO_Default is last and has no comment of its own.
        /// </summary>
        XNTO_Default
    };


    public enum FilePos
    {
        Top=0,
        Bottom=1
    };

    public enum GroupPos
    {
        Before=0,
        After=1
    };

    public enum IP_Status
    {
        /// <summary>
        /// The first four states count as healthy; IP_TCP_UnableToConnect and the states after it
        /// are failures.
        /// </summary>
        IP_Inactive = 0,        // This is OK - Port Not Opened
        IP_UDP_Active,          // This is OK - UDP is Active
        IP_TCP_Active,          // This is OK - TCP is Active
        IP_TCP_Connected,       // This is OK - TCP is connected
        IP_TCP_UnableToConnect,
        IP_Error,               // This is an Error - IP Problem
        IP_Unknown              // This is an Error

    };

    public delegate void NotifyRoutine();
    /// <summary>
    /// The int returned by the callback is a result code chosen by whoever implements the delegate.
    /// </summary>
    public delegate int ReceiveRoutine(string theMessage);
}
