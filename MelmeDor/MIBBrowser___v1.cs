/*
 * Declares the COM interface through which managed code drives a component that holds SNMP
 * connection settings (target, IP, community strings, port, version, SNMPv3 credentials and
 * context) and a result table addressed by row number. Properties appear either as C# properties
 * with only a getter or as get_/set_ method pairs marked SpecialName. Each setter takes its value
 * by reference, so the runtime marshals it in and back out. Strings cross the boundary as BSTRs,
 * and the table and OID objects come back as COM interface pointers. Every member is implemented
 * by the runtime as a call into the COM object, so no managed logic runs here.
 */
namespace MelmeDor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface identifier the runtime uses when it queries the COM object, so it
    /// must match the one the component exposes. With no InterfaceType attribute the interface is
    /// treated as dual, so vtable slots follow the declaration order below and members must not be
    /// reordered, removed or inserted in the middle. FHidden only hides the interface from
    /// type-library browsers.
    /// </summary>
    [Guid("F61F9739-564A-49A7-94F1-4AB1AA83D49D")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface MIBBrowser___v1
    {
        /// <summary>
        /// The getter and setter share one DispId, which lets late-bound callers see them as a
        /// single Licensed property rather than two methods.
        /// </summary>
        [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        bool get_Licensed();
        /// <summary>
        /// The value is passed by ref with In and Out, so a caller must supply a variable, and
        /// whatever the component writes back into it is copied to that variable.
        /// </summary>
        [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_Licensed([In, Out] ref bool value);

        /// <summary>
        /// Read-only, and marshalled as IDispatch, so the caller receives a late-bound object whose
        /// members are resolved only at run time.
        /// </summary>
        [DispId(0x68030011)]
        object TableObject { [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Target();
        [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IP();
        [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Community();
        [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// Held as a signed 16-bit short, so it carries values from -32768 to 32767; the usual SNMP
        /// agent port 161 fits as is.
        /// </summary>
        [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        short get_SNMPPort();
        [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPPort([In, Out] ref short value);

        [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurrentOID();
        [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        short get_SNMPVersion();
        [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPVersion([In, Out] ref short value);

        /// <summary>
        /// Unlike TableObject, this returns a typed interface pointer, so callers can use the OID
        /// members directly without late binding.
        /// </summary>
        [DispId(0x6803000a)]
        MelmeDor.OID CurrentOIDObject { [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Cols();
        [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_Cols([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [DispId(0x60030013)]
        void Cancel();
        /// <summary>
        /// Callers that omit Interval get 500 from DefaultParameterValue; because it is by ref, any
        /// value the component writes back replaces the caller's.
        /// </summary>
        [DispId(0x60030014)]
        void Activate([In, Out, Optional, DefaultParameterValue((short) 500)] ref short Interval);
        [DispId(0x60030015)]
        void GetOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// Count defaults to 1 and OID to "x" when omitted. Count is in/out and may come back
        /// changed, while OID is In only, so changes the component makes to it are not returned.
        /// </summary>
        [DispId(0x60030017)]
        void GetNextOID([In, Out, Optional, DefaultParameterValue((short) 1)] ref short Count, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("x")] string OID);
        /// <summary>
        /// Read-only flag with no setter, so callers can poll it but cannot clear it.
        /// </summary>
        [DispId(0x68030008)]
        bool Busy { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(0x60030019)]
        void SetupTable();
        /// <summary>
        /// All five arguments are in/out references: the component may rewrite any of them,
        /// including RawType, before the call returns.
        /// </summary>
        [DispId(0x6003001a)]
        void AddValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ResponseOID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error, [In, Out] ref short RawType);
        /// <summary>
        /// Error defaults to "OK" and RawType to -1 when omitted; Value, Row and HexValue have no
        /// defaults and must always be supplied.
        /// </summary>
        [DispId(0x6003001b)]
        void PopulateRow([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, Optional, DefaultParameterValue("OK"), MarshalAs(UnmanagedType.BStr)] ref string Error, [In, Out, Optional, DefaultParameterValue((short) -1)] ref short RawType);
        /// <summary>
        /// Row defaults to -1 when the caller passes nothing; EditRow below uses the same default.
        /// </summary>
        [DispId(0x6003001f)]
        void RefreshRow([In, Out, Optional, DefaultParameterValue(-1)] ref int Row);
        [DispId(0x60030020)]
        void RefreshSelection();
        [DispId(0x60030021)]
        void RefreshAll();
        [DispId(0x60030022)]
        void ValueAfterSet([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);
        [DispId(0x60030023)]
        void RefreshResponse([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);
        /// <summary>
        /// Takes a row number by ref and returns an OID interface pointer, the typed counterpart of
        /// LookupIndex below, which returns a BSTR for a row.
        /// </summary>
        [DispId(0x6003002c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MelmeDor.OID LookupOID([In, Out] ref int Row);
        [DispId(0x6003002d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIndex([In, Out] ref int Row);
        /// <summary>
        /// Runs the other way from the two lookups above: a string OID goes in and an int comes
        /// back, typed like the Row parameters they take.
        /// </summary>
        [DispId(0x6003002e)]
        int OIDIndex([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// Same get/set pairing as the other properties: one DispId, an int value, and a by-ref
        /// setter.
        /// </summary>
        [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        int get_Row();
        [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_Row([In, Out] ref int value);

        [DispId(0x60030030)]
        void EditRow([In, Out, Optional, DefaultParameterValue(-1)] ref int Row);
        [DispId(0x60030032)]
        void Clear();

        /// <summary>
        /// An indexed getter with no matching setter, so Fields is read-only; the short Index is
        /// passed by ref like the other arguments.
        /// </summary>
        [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Fields([In, Out] ref short Index);

        /// <summary>
        /// Read-only int, as is MouseCol below; neither has a setter.
        /// </summary>
        [DispId(0x68030005)]
        int MouseRow { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(0x68030004)]
        int MouseCol { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// OID is In only and defaults to an empty string when omitted, so the component cannot
        /// hand a changed value back through it.
        /// </summary>
        [DispId(0x60030034)]
        void PopupOIDDetails([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string OID);
        /// <summary>
        /// This and the three string properties after it are read-only BSTR getters; none has a
        /// setter.
        /// </summary>
        [DispId(0x68030003)]
        string SelectedOID { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030002)]
        string SelectedRawValue { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030001)]
        string SelectedParsedValue { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030000)]
        string Selection { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x60030035)]
        void SelectAll();

        /// <summary>
        /// This and the next four pairs hold the SNMPv3 settings; the user name, context and both
        /// passwords are BSTR strings, and the auth and encryption types are shorts.
        /// </summary>
        [DispId(0x6803003b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPContext();
        [DispId(0x6803003b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [DispId(0x6803003a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPUsername();
        [DispId(0x6803003a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// The type is a plain short with no enum in this interface, so the allowed values come
        /// only from the component.
        /// </summary>
        [DispId(0x68030039), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        short get_SNMPAuthType();
        [DispId(0x68030039), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPAuthType([In, Out] ref short value);

        [DispId(0x68030038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPAuthPass();
        [DispId(0x68030038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [DispId(0x68030037), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        short get_SNMPEncryptType();
        [DispId(0x68030037), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPEncryptType([In, Out] ref short value);

        [DispId(0x68030036), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPEncryptPass();
        [DispId(0x68030036), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// Its DispId is higher than those of the SNMPv3 members above it, but in a dual interface
        /// the vtable slot comes from declaration position, not DispId, so moving this pair would
        /// break early-bound calls.
        /// </summary>
        [DispId(0x6803003c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CommunityReadWrite();
        [DispId(0x6803003c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// Plain int pair like Row, read and written through the same DispId.
        /// </summary>
        [DispId(0x6803003d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        int get_TableRows();
        [DispId(0x6803003d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_TableRows([In, Out] ref int value);
    }
}
