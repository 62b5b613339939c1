/*
 * Declares .NET views of COM interfaces and enums from the ADO and ADOX libraries. Through them,
 * code can read an error's description, get or set a connection string, read or write a property
 * value, and append keys. Each interface is tied to its COM counterpart by GUID and marked with
 * TypeIdentifier, so it is treated as equivalent to the same type declared in another assembly.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace ADODB
{
    [Guid("00000500-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [ComImport]
    [DefaultMember("Description")]
    public interface Error
    {
        /// <summary>
        /// DispId 0 makes Description the COM default value of the object, matching the
        /// DefaultMember attribute on the interface.
        /// </summary>
        [DispId(0)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [Guid("00001515-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [DefaultMember("ConnectionString")]
    [ComImport]
    public interface Connection15 : _ADO
    {
        [DispId(0)]
        string ConnectionString
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter takes the string as input only and passes it as a BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}

namespace ADOX
{
    /// <summary>
    /// The scope GUID and name let this enum be treated as the same type as ADOX.KeyTypeEnum
    /// wherever else it is declared.
    /// </summary>
    [TypeIdentifier("00000600-0000-0010-8000-00aa006d2ea4", "ADOX.KeyTypeEnum")]
    public enum KeyTypeEnum
    {
        adKeyPrimary = 1,
        adKeyForeign = 2,
        adKeyUnique = 3,
    }

    [TypeIdentifier("00000600-0000-0010-8000-00aa006d2ea4", "ADOX.ColumnAttributesEnum")]
    public enum ColumnAttributesEnum
    {
        adColFixed = 1,
        adColNullable = 2,
    }



    [Guid("00000504-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [ComImport]
    public interface Properties : _Collection
    {
        [DispId(0)]
        Property this[[In][MarshalAs(UnmanagedType.Struct)] object Item]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }


    [Guid("00000503-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [ComImport]
    [DefaultMember("Value")]
    public interface Property
    {
        [DispId(0)]
        object Value
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    [Guid("00000623-0000-0010-8000-00AA006D2EA4")]
    [TypeIdentifier]
    [ComImport]
    [DefaultMember("Item")]
    public interface Keys : _Collection
    {
        /// <summary>
        /// When Type is omitted it defaults to adKeyPrimary (1). Column is optional and is passed
        /// as a VARIANT. RelatedTable and RelatedColumn default to empty strings and go as BSTRs.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In][MarshalAs(UnmanagedType.Struct)] object Item, [In][Optional][DefaultParameterValue(KeyTypeEnum.adKeyPrimary)] KeyTypeEnum Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Column, [In][MarshalAs(UnmanagedType.BStr)] string RelatedTable = "", [In][MarshalAs(UnmanagedType.BStr)] string RelatedColumn = "");
    }
}
