/*
 * Declares the managed view of a COM object that holds connection settings (target, address,
 * community strings, port, version and credential fields), a current OID, and a table of rows that
 * can be set up, filled, refreshed, edited, cleared and queried. Most settings are exposed as
 * get_/set_ method pairs that share one DispId, while values that can only be read are C#
 * properties with just a getter. The interface itself holds no state: the current row, busy flag,
 * selection and table all live in the COM object behind it, and every call goes straight to that
 * object through the runtime.
 */
namespace MelmeDor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport interface: the runtime supplies every member from the COM object, so member order,
    /// DispIds and signatures must match the type library exactly; reordering or inserting members
    /// breaks vtable calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("10DE47A3-3D50-48A7-82A2-7C85B064441F")]
    [ComImport]
    public interface MIBBrowser___v0 {
        /// <summary>
        /// The getter and the setter below share one DispId; SpecialName marks them as accessor
        /// methods, and under IDispatch a property get and put with the same id are told apart by
        /// the invoke kind, not by the id.
        /// </summary>
        [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        bool get_Licensed();
        /// <summary>
        /// Setters take the new value by ref with [In][Out], so the caller must pass a variable,
        /// and the COM side may write a value back into it during the call.
        /// </summary>
        [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Licensed([In][Out] ref bool p0);
        /// <summary>
        /// Marshalled as IDispatch, so managed code gets a late-bound object and must use dynamic
        /// or reflection to reach its members.
        /// </summary>
        [DispId(1745027089)]
        object TableObject { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Strings cross the boundary as BSTRs in both directions, as the MarshalAs attributes on
        /// these accessors declare.
        /// </summary>
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Target();
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Target([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IP();
        [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_IP([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Community();
        [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Community([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Port and version are 16-bit signed shorts; setting one needs a short variable passed by
        /// ref, not an int.
        /// </summary>
        [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        short get_SNMPPort();
        [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPPort([In][Out] ref short p0);
        [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurrentOID();
        [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CurrentOID([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        short get_SNMPVersion();
        [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPVersion([In][Out] ref short p0);
        /// <summary>
        /// Unlike TableObject, this getter marshals an interface pointer typed as OID, so its
        /// members are reached through the typed interface rather than late binding.
        /// </summary>
        [DispId(1745027082)]
        OID CurrentOIDObject { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Cols();
        [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Cols([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        /// <summary>
        /// Interval defaults to 500 when omitted; C# lets callers omit ref arguments on COM interop
        /// members like this one, so no variable is needed for the default.
        /// </summary>
        [DispId(1610809364), MethodImpl(MethodImplOptions.InternalCall)]
        void Activate([In][Out][Optional][DefaultParameterValue((short) 500)] ref short Interval);
        [DispId(1610809365), MethodImpl(MethodImplOptions.InternalCall)]
        void GetOID([In][Out][MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// Count defaults to 1 and OID to the string "x" when not supplied; OID is [In] and passed
        /// by value, so unlike Count nothing comes back through it.
        /// </summary>
        [DispId(1610809367), MethodImpl(MethodImplOptions.InternalCall)]
        void GetNextOID([In][Out][Optional][DefaultParameterValue((short) 1)] ref short Count, [In][MarshalAs(UnmanagedType.BStr)] string OID = "x");
        /// <summary>
        /// Getter only, with no set_ counterpart, so managed code can read this flag but never
        /// assign it.
        /// </summary>
        [DispId(1745027080)]
        bool Busy { [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall)]
        void SetupTable();
        /// <summary>
        /// All five arguments are [In][Out] by ref, so each must be a variable of the exact type
        /// (four strings, then a short), and any of them may be changed by the call.
        /// </summary>
        [DispId(1610809370), MethodImpl(MethodImplOptions.InternalCall)]
        void AddValue([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ResponseOID, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Value, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error, [In][Out] ref short RawType);
        /// <summary>
        /// Argument order differs from AddValue: Value comes first and the int Row second. Value,
        /// Row and HexValue are required; when omitted, Error defaults to "OK" and RawType to -1.
        /// </summary>
        [DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall)]
        void PopulateRow([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Value, [In][Out] ref int Row, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In][Out][Optional][DefaultParameterValue("OK")][MarshalAs(UnmanagedType.BStr)] ref string Error, [In][Out][Optional][DefaultParameterValue((short) -1)] ref short RawType);
        /// <summary>
        /// Row defaults to -1 when omitted, the same default EditRow uses.
        /// </summary>
        [DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshRow([In][Out][Optional][DefaultParameterValue(-1)] ref int Row);
        [DispId(1610809376), MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshSelection();
        [DispId(1610809377), MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshAll();
        [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall)]
        void ValueAfterSet([In][Out][MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Value, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
        [DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshResponse([In][Out][MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Value, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Error);
        /// <summary>
        /// LookupOID, LookupIndex and OIDIndex translate between int row numbers and OIDs: the
        /// first two take a row and return an OID object or a string, the third takes an OID string
        /// and returns an int.
        /// </summary>
        [DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OID LookupOID([In][Out] ref int Row);
        [DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIndex([In][Out] ref int Row);
        [DispId(1610809390), MethodImpl(MethodImplOptions.InternalCall)]
        int OIDIndex([In][Out][MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// Row is an int, unlike the short-typed settings, and matches the int row arguments of
        /// RefreshRow, EditRow and the lookups.
        /// </summary>
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_Row();
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Row([In][Out] ref int p0);
        [DispId(1610809392), MethodImpl(MethodImplOptions.InternalCall)]
        void EditRow([In][Out][Optional][DefaultParameterValue(-1)] ref int Row);
        [DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Declared as a plain method with SpecialName and no setter, so C# calls it as
        /// get_Fields(ref index) rather than through an indexer; the short index must be a
        /// variable.
        /// </summary>
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Fields([In][Out] ref short Index);
        [DispId(1745027077)]
        int MouseRow { [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027076)]
        int MouseCol { [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// OID is [In] by value with an empty-string default, so it can be left out without any ref
        /// variable.
        /// </summary>
        [DispId(1610809396), MethodImpl(MethodImplOptions.InternalCall)]
        void PopupOIDDetails([Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string OID);
        /// <summary>
        /// SelectedOID, SelectedRawValue, SelectedParsedValue and Selection are getter-only BSTR
        /// strings.
        /// </summary>
        [DispId(1745027075)]
        string SelectedOID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027074)]
        string SelectedRawValue { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027073)]
        string SelectedParsedValue { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027072)]
        string Selection { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809397), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectAll();
        /// <summary>
        /// Context, user name and the auth and encryption settings follow the same get_/set_
        /// pattern: the two type settings are shorts, the name and passphrase settings are strings.
        /// </summary>
        [DispId(1745027131), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPContext();
        [DispId(1745027131), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPContext([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027130), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPUsername();
        [DispId(1745027130), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPUsername([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027129), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        short get_SNMPAuthType();
        [DispId(1745027129), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPAuthType([In][Out] ref short p0);
        [DispId(1745027128), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPAuthPass();
        [DispId(1745027128), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPAuthPass([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027127), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        short get_SNMPEncryptType();
        [DispId(1745027127), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPEncryptType([In][Out] ref short p0);
        [DispId(1745027126), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPEncryptPass();
        [DispId(1745027126), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_SNMPEncryptPass([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// DispIds do not follow declaration order: this pair and TableRows carry ids above those
        /// of the members just before them, yet their vtable slots are fixed by position.
        /// </summary>
        [DispId(1745027132), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CommunityReadWrite();
        [DispId(1745027132), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_CommunityReadWrite([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// TableRows is read and written as an int through the same ref-setter pattern as Row.
        /// </summary>
        [DispId(1745027133), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_TableRows();
        [DispId(1745027133), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_TableRows([In][Out] ref int p0);
    }
}
