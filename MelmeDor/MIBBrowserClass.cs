/*
 * Binds a registered COM control class to managed code so that it can be created and called
 * through the runtime's COM interop. The class has no fields and no managed bodies: every member
 * is an extern InternalCall that the runtime forwards to the COM object by its DispId. Strings are
 * marshalled as BSTRs in both directions. Properties appear as get_/set_ method pairs that share
 * one DispId, and the setters take their value by reference. Several methods have optional
 * parameters whose default values are written into the signatures.
 */
namespace MelmeDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with the Guid makes `new MIBBrowserClass()` create the COM object
    /// registered under that CLSID rather than a managed object. ComSourceInterfaces names
    /// __MIBBrowser as the event source that __MIBBrowser_Event hooks into. The type library flags
    /// mark the class as licensed and as a control, so creation can depend on a valid license.
    /// ClassInterfaceType.None means callers reach members through the implemented interfaces.
    /// </summary>
    [ComImport, ComSourceInterfaces("MelmeDor.__MIBBrowser\0\0"), Guid("1F488B9B-5D14-4A5E-BE00-56BF44030CE0"), TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
    public class MIBBrowserClass : _MIBBrowser, MIBBrowser, __MIBBrowser_Event
    {
        /// <summary>
        /// The getter and setter both use DispId 1745027090, and that shared id is what pairs them
        /// as one COM property. The bool crosses the boundary as the COM boolean type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027090)]
        public virtual extern bool get_Licensed();

        /// <summary>
        /// Like every setter in this class, the value is passed ByRef through [In, Out] ref. A C#
        /// caller must therefore supply a variable, and whatever the control leaves in it is copied
        /// back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027090)]
        public virtual extern void set_Licensed([In, Out] ref bool p0);

        /// <summary>
        /// The BSTR returned by the control is converted to a managed string, and the marshaller
        /// frees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027088)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Target();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027088)]
        public virtual extern void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027087)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_IP();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027087)]
        public virtual extern void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Community();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        public virtual extern void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The port is a signed 16-bit short, holding -32768 to 32767. A port such as 50000 does
        /// not fit, and an unchecked cast of 50000 yields -15536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027085)]
        public virtual extern short get_SNMPPort();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027085)]
        public virtual extern void set_SNMPPort([In, Out] ref short p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027084)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CurrentOID();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027084)]
        public virtual extern void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The version is carried as a short, like the port and the auth and encrypt types further
        /// down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027083)]
        public virtual extern short get_SNMPVersion();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027083)]
        public virtual extern void set_SNMPVersion([In, Out] ref short p0);

        /// <summary>
        /// Cols is a string property on DispId 1745027081 and follows the same BSTR get/put pattern
        /// as Target and IP.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027081)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Cols();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027081)]
        public virtual extern void set_Cols([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
        public virtual extern void Cancel();

        /// <summary>
        /// Interval is optional with a default of 500. A C# caller that omits it passes a short
        /// holding 500. An explicit argument is passed ByRef and may be changed by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
        public virtual extern void Activate([In, Out, Optional, DefaultParameterValue((short)500)] ref short Interval);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
        public virtual extern void GetOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// Count defaults to 1 and OID defaults to the literal "x". OID is [In] only, so any change
        /// the control makes to it is not copied back, unlike Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)]
        public virtual extern void GetNextOID([In, Out, Optional, DefaultParameterValue((short)1)] ref short Count, [In, MarshalAs(UnmanagedType.BStr)] string OID = "x");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
        public virtual extern void SetupTable();

        /// <summary>
        /// All five arguments are ByRef. Literal values have to go through local variables first,
        /// and each of them may come back altered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        public virtual extern void AddValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ResponseOID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error, [In, Out] ref short RawType);

        /// <summary>
        /// Value, Row and HexValue are required, while Error and RawType are optional. An omitted
        /// Error passes "OK" and an omitted RawType passes -1, so a call with three arguments sends
        /// ("…", row, "…", "OK", -1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
        public virtual extern void PopulateRow([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, Optional, DefaultParameterValue("OK"), MarshalAs(UnmanagedType.BStr)] ref string Error, [In, Out, Optional, DefaultParameterValue((short)(-1))] ref short RawType);

        /// <summary>
        /// When Row is omitted, the call passes -1, the same default that EditRow uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)]
        public virtual extern void RefreshRow([In, Out, Optional, DefaultParameterValue(-1)] ref int Row);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
        public virtual extern void RefreshSelection();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        public virtual extern void RefreshAll();

        /// <summary>
        /// NodeID, Value and Error are all ByRef BSTRs, so the caller's variables may hold new text
        /// after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
        public virtual extern void ValueAfterSet([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);

        /// <summary>
        /// This takes the same arguments as ValueAfterSet plus HexValue, also passed ByRef.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809379)]
        public virtual extern void RefreshResponse([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);

        /// <summary>
        /// The control returns a COM interface pointer, which the runtime wraps as an OID object.
        /// The wrapper holds a reference to the COM object until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809388)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OID LookupOID([In, Out] ref int Row);

        /// <summary>
        /// This takes a row number by reference and returns a BSTR converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809389)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LookupIndex([In, Out] ref int Row);

        /// <summary>
        /// OIDIndex is the reverse direction of LookupOID: it takes an OID string by reference and
        /// returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
        public virtual extern int OIDIndex([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// Row is a 32-bit int here and in the row methods, whereas the port and version are
        /// shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027079)]
        public virtual extern int get_Row();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027079)]
        public virtual extern void set_Row([In, Out] ref int p0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809392)]
        public virtual extern void EditRow([In, Out, Optional, DefaultParameterValue(-1)] ref int Row);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809394)]
        public virtual extern void Clear();

        /// <summary>
        /// OID is [In] only and may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809396)]
        public virtual extern void PopupOIDDetails([In, MarshalAs(UnmanagedType.BStr)] string OID = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809397)]
        public virtual extern void SelectAll();

        /// <summary>
        /// The properties on DispIds 1745027126 through 1745027133 keep the same pattern: getters
        /// return the value, and setters take it by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027131)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPContext();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027131)]
        public virtual extern void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027130)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPUsername();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027130)]
        public virtual extern void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The auth type is a short, set by reference like the other numeric properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027129)]
        public virtual extern short get_SNMPAuthType();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027129)]
        public virtual extern void set_SNMPAuthType([In, Out] ref short p0);

        /// <summary>
        /// The string is marshalled as a BSTR like the other text properties, and the setter takes
        /// it by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027128)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPAuthPass();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027128)]
        public virtual extern void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The encrypt type uses the short pattern, set by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027127)]
        public virtual extern short get_SNMPEncryptType();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027127)]
        public virtual extern void set_SNMPEncryptType([In, Out] ref short p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027126)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPEncryptPass();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027126)]
        public virtual extern void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027132)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CommunityReadWrite();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027132)]
        public virtual extern void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// TableRows is an int property; its setter takes a reference to the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027133)]
        public virtual extern int get_TableRows();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027133)]
        public virtual extern void set_TableRows([In, Out] ref int p0);
    }
}
