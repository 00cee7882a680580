/*
 * Declares a hidden, dual COM interface that .NET code uses to drive an external component
 * addressed by rows, columns and OID strings. Its properties appear as explicit get_/set_ method
 * pairs. Every member is implemented by the COM object, so each call goes either through the
 * vtable or, when late-bound, through IDispatch using the DispId. Nearly all arguments are passed
 * by reference, so the object can read and overwrite the caller's variables. Strings cross as
 * BSTRs and untyped values as VARIANTs. No state is kept on the .NET side; everything lives in the
 * COM object.
 */
namespace MelmeDor {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid must match the interface identifier the COM object accepts in QueryInterface, or
    /// casting its runtime callable wrapper to this type fails with InvalidCastException. Because
    /// the interface is imported and dual, each member's vtable slot follows declaration order
    /// after the IDispatch slots. Reordering, inserting or removing a member therefore shifts every
    /// later call onto the wrong native method. FNonExtensible marks the dispatch surface as fixed
    /// to these members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("019E2460-49C0-40BA-A22F-2188CE80533D")]
    [ComConversionLoss()]
    [ComImport()]
    public interface _MIBTable {
        /// <summary>
        /// A property's getter and setter share one DispId; over IDispatch they are told apart by
        /// the property-get or property-put invoke flag. VariantBool marshals the bool as a 16-bit
        /// VARIANT_BOOL, with -1 for true and 0 for false.
        /// </summary>
        [DispId(1745027107)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool get_Licensed();
        /// <summary>
        /// Like every setter here, the new value is passed by reference, so the object could
        /// rewrite it. Because the interface is a COM import, C# also accepts a plain value and
        /// supplies a temporary.
        /// </summary>
        [DispId(1745027107)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Licensed([MarshalAs(UnmanagedType.VariantBool), In, Out] ref bool p0);
        /// <summary>
        /// The orientation crosses the boundary as the enum's underlying integer value.
        /// </summary>
        [DispId(1745027106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        TABLE_ORIENTATION get_Orientation();
        [DispId(1745027106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Orientation([In, Out] ref TABLE_ORIENTATION p0);
        /// <summary>
        /// RefreshTable, RefreshCell and RefreshSelection take no arguments, so anything they act
        /// on comes from state already held inside the COM object.
        /// </summary>
        [DispId(1610809380)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshTable();
        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshCell();
        [DispId(1610809382)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshSelection();
        /// <summary>
        /// The four bounds run Row1, Row2, Col1, Col2, not as row/column pairs. Passing (r1, c1,
        /// r2, c2) silently swaps a row bound with a column bound.
        /// </summary>
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshArea([In, Out] ref int Row1, [In, Out] ref int Row2, [In, Out] ref int Col1, [In, Out] ref int Col2);
        /// <summary>
        /// The result is marshaled as an interface pointer and reaches .NET as a runtime callable
        /// wrapper around the object's own instance.
        /// </summary>
        [DispId(1610809384)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OID LookupOID([In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// The returned BSTR is converted to a managed string and freed by the marshaler.
        /// </summary>
        [DispId(1610809385)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIndex([In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// Row is passed by value, unlike the ref ints elsewhere. Omitting it sends -1, and what -1
        /// selects is decided by the COM object.
        /// </summary>
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshRow([In, Optional, DefaultParameterValue(-1)] int Row);
        /// <summary>
        /// The two bounds default to -1 independently, so RefreshRows(5) sends StartRow 5 and
        /// EndRow -1.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshRows([In, Optional, DefaultParameterValue(-1)] int StartRow, [In, Optional, DefaultParameterValue(-1)] int EndRow);
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshCol([In, Optional, DefaultParameterValue(-1)] int Col);
        /// <summary>
        /// As with RefreshRows, RefreshCols(2) sends StartCol 2 and EndCol -1.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshCols([In, Optional, DefaultParameterValue(-1)] int StartCol, [In, Optional, DefaultParameterValue(-1)] int EndCol);
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PivotTable();
        [DispId(1610809391)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTable([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        [DispId(1610809393)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOIDList([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OIDList);
        [DispId(1610809394)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate([In, Out, Optional, DefaultParameterValue((short)0x1f4)] ref short Interval);
        [DispId(1610809395)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectAll();
        [DispId(1610809397)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AutoSize();
        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Sort([In, Out] ref int Col, [In, Out, Optional, DefaultParameterValue((short)1)] ref short Method);
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanComplete();
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Watermark([MarshalAs(UnmanagedType.VariantBool), In, Out] ref bool Status);
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PopupOIDDetails([In, MarshalAs(UnmanagedType.BStr)] [Optional, DefaultParameterValue("")] string OID);
        [DispId(1610809404)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PopulateCell([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);
        /// <summary>
        /// Clear, Cancel and SetupTable take nothing and return nothing. Because the signatures are
        /// not PreserveSig, a failing HRESULT reaches .NET only as a thrown COMException.
        /// </summary>
        [DispId(1610809418)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [DispId(1610809419)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cancel();
        [DispId(1610809420)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetupTable();
        /// <summary>
        /// Each string getter returns a BSTR, which the marshaler copies into a managed string.
        /// </summary>
        [DispId(1745027094)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Target();
        [DispId(1745027094)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027093)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_TargetOIDName();
        [DispId(1745027093)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_TargetOIDName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027092)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_IP();
        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027091)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Community();
        [DispId(1745027091)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPPort();
        /// <summary>
        /// The port is a signed 16-bit short, so a port above 32767 fits only as its
        /// two's-complement value; for example, unchecked((short)40000) is -25536.
        /// </summary>
        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPPort([In, Out] ref short p0);
        [DispId(1745027089)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPVersion();
        [DispId(1745027089)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPVersion([In, Out] ref short p0);
        [DispId(1745027088)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_CurrentOID();
        [DispId(1745027088)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Clip takes no arguments, so the string it returns depends only on the object's current
        /// state.
        /// </summary>
        [DispId(1610809422)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Clip();
        /// <summary>
        /// Row, RowSel, Rows, Col, ColSel and Cols are plain int properties with no index. No copy
        /// is cached in .NET, so read them back through the getter after a change.
        /// </summary>
        [DispId(1745027086)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Row();
        [DispId(1745027086)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Row([In, Out] ref int p0);
        [DispId(1745027085)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_RowSel();
        [DispId(1745027085)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RowSel([In, Out] ref int p0);
        /// <summary>
        /// RowHeight is an indexed property: Row selects the row and the height is the return
        /// value. set_RowHeight takes the same index first and the new height second.
        /// </summary>
        [DispId(1745027084)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_RowHeight([In, Out] ref int Row);
        [DispId(1745027084)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RowHeight([In, Out] ref int Row, [In, Out] ref int p1);
        [DispId(1745027083)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Rows();
        [DispId(1745027083)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Rows([In, Out] ref int p0);
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Col();
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Col([In, Out] ref int p0);
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ColSel();
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColSel([In, Out] ref int p0);
        /// <summary>
        /// ColSort, ColWidth and ColAlignment follow the same index-first pattern. ColSort and
        /// ColAlignment carry short values, while ColWidth carries an int.
        /// </summary>
        [DispId(1745027079)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_ColSort([In, Out] ref int Col);
        [DispId(1745027079)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColSort([In, Out] ref int Col, [In, Out] ref short p1);
        [DispId(1745027078)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ColWidth([In, Out] ref int Col);
        [DispId(1745027078)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColWidth([In, Out] ref int Col, [In, Out] ref int p1);
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_ColAlignment([In, Out] ref int Col);
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColAlignment([In, Out] ref int Col, [In, Out] ref short p1);
        [DispId(1745027076)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Cols();
        [DispId(1745027076)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Cols([In, Out] ref int p0);
        /// <summary>
        /// ColPosition has a setter but no getter, so it is write-only from .NET. The first
        /// argument picks the column and the second gives the new value.
        /// </summary>
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColPosition([In, Out] ref int Col, [In, Out] ref int p1);
        /// <summary>
        /// ColData, RowData and Cell marshal their values as VARIANTs. Any COM-representable value,
        /// such as a number, string, empty or interface, arrives as object and has to be
        /// type-checked by the caller.
        /// </summary>
        [DispId(1745027074)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_ColData([In, Out] ref int Col);
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColData([In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);
        [DispId(1745027073)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_RowData([In, Out] ref int Row);
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RowData([In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);
        /// <summary>
        /// Cell takes three indexes: Setting, a CellProperties value choosing which cell attribute
        /// to read, then Row and Col. set_Cell adds the new value as a fourth argument.
        /// </summary>
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col);
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p3);
        /// <summary>
        /// The context, username, authentication and encryption members use the same string and
        /// short property pattern. Their DispIds are listed out of numeric order, which is harmless
        /// because dispatch matches by ID while only declaration order fixes vtable slots.
        /// </summary>
        [DispId(1745027156)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPContext();
        [DispId(1745027156)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027155)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPUsername();
        [DispId(1745027155)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027154)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPAuthType();
        [DispId(1745027154)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPAuthType([In, Out] ref short p0);
        [DispId(1745027153)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPAuthPass();
        [DispId(1745027153)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027152)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPEncryptType();
        [DispId(1745027152)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPEncryptType([In, Out] ref short p0);
        [DispId(1745027151)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPEncryptPass();
        [DispId(1745027151)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// CommunityReadWrite is declared last, so a new member appended after it leaves every
        /// existing vtable slot unchanged.
        /// </summary>
        [DispId(1745027157)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_CommunityReadWrite();
        [DispId(1745027157)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    }
}
