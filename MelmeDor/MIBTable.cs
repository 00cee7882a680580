#pragma warning disable CS1591

namespace MelmeDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the Guid makes this a COM-defined interface, so casting a COM object to it
    /// triggers a QueryInterface for that IID. Because the interface is dual, calls bind through
    /// the vtable, which means the declaration order below must match the COM type's slot order
    /// exactly. Moving, adding or removing a member shifts every later slot. FHidden only marks the
    /// interface as hidden to type-library browsers.
    /// </summary>
    [ComImport, Guid("E0936039-A86B-405B-A3DB-FFCE4C3C00DF"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface MIBTable
    {
        /// <summary>
        /// Each get_/set_ pair shares one DispId because they are the get and put halves of the
        /// same COM property. InternalCall with Runtime means there is no managed body and the
        /// runtime supplies the call stub. Under default COM marshalling, bool crosses as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1745027107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_Licensed();
        /// <summary>
        /// The new value is passed by ref with In and Out, so a caller writes set_Licensed(ref
        /// flag) with a variable, and after the call flag holds whatever the COM side left in it.
        /// Every setter in this interface follows the same pattern.
        /// </summary>
        [DispId(1745027107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Licensed([In, Out] ref bool p0);
        [DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        TABLE_ORIENTATION get_Orientation();
        [DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Orientation([In, Out] ref TABLE_ORIENTATION p0);
        /// <summary>
        /// RefreshTable, RefreshCell and RefreshSelection take no arguments, so whatever they act
        /// on is decided by the COM object, not by the caller.
        /// </summary>
        [DispId(1610809380), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshTable();
        [DispId(1610809381), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshCell();
        [DispId(1610809382), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshSelection();
        /// <summary>
        /// The four bounds are ordered rows first and then columns, not corner by corner. To cover
        /// rows 2 to 5 and columns 1 to 3, pass variables holding 2, 5, 1 and 3 in that order.
        /// </summary>
        [DispId(1610809383), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshArea([In, Out] ref int Row1, [In, Out] ref int Row2, [In, Out] ref int Col1, [In, Out] ref int Col2);
        /// <summary>
        /// The return value is an interface pointer, wrapped as the OID interface. Row and Col are
        /// by ref, so the caller must hold them in variables, and the COM side may change them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        OID LookupOID([In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// LookupIndex takes the same by-ref coordinates as LookupOID but returns a BSTR, which
        /// arrives as a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809385), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LookupIndex([In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// Unlike most members, this parameter is passed by value and is In only, so a literal is
        /// accepted. If the argument is omitted, the compiler inserts -1 from the default, and the
        /// COM implementation decides what -1 means.
        /// </summary>
        [DispId(1610809386), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshRow([In] int Row=-1);
        /// <summary>
        /// Each bound defaults to -1 on its own. RefreshRows(4) passes StartRow 4 and EndRow -1,
        /// while RefreshRows() passes -1 for both.
        /// </summary>
        [DispId(1610809387), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshRows([In] int StartRow=-1, [In] int EndRow=-1);
        /// <summary>
        /// RefreshCol and RefreshCols follow the same by-value, -1-default shape as RefreshRow and
        /// RefreshRows, with columns in place of rows.
        /// </summary>
        [DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshCol([In] int Col=-1);
        [DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshCols([In] int StartCol=-1, [In] int EndCol=-1);
        [DispId(1610809390), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PivotTable();
        /// <summary>
        /// OID is a BSTR passed by ref, so the COM side may replace the caller's string on return,
        /// and a string literal cannot be passed.
        /// </summary>
        [DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTable([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// The method returns void, so any list the COM side produces can only come back through
        /// the OIDList variable.
        /// </summary>
        [DispId(1610809393), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOIDList([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OIDList);
        /// <summary>
        /// Optional together with DefaultParameterValue lets callers omit Interval, in which case
        /// (short)500 is supplied. Because this is a ref parameter on a COM interface, C# creates a
        /// temporary to hold the default.
        /// </summary>
        [DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate([In, Out, Optional, DefaultParameterValue((short)500)] ref short Interval);
        [DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectAll();
        [DispId(1610809397), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AutoSize();
        /// <summary>
        /// Col is required and by ref. If Method is omitted it defaults to (short)1, so Sort(ref c)
        /// behaves like passing a short variable that holds 1.
        /// </summary>
        [DispId(1610809398), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Sort([In, Out] ref int Col, [In, Out, Optional, DefaultParameterValue((short)1)] ref short Method);
        [DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ScanComplete();
        /// <summary>
        /// Status is a by-ref bool marshalled as VARIANT_BOOL, so the caller's variable may be
        /// changed by the call.
        /// </summary>
        [DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Watermark([In, Out] ref bool Status);
        [DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PopupOIDDetails([MarshalAs(UnmanagedType.BStr), In] string OID="");
        /// <summary>
        /// All four strings are by-ref BSTRs in both directions; [Out, In] is the same as [In,
        /// Out]. Each argument must be an assignable string variable, and any of them may be
        /// rewritten when the call returns.
        /// </summary>
        [DispId(1610809404), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PopulateCell([Out, In, MarshalAs(UnmanagedType.BStr)] ref string OID, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string Value, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string Error);
        [DispId(1610809418), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [DispId(1610809419), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cancel();
        [DispId(1610809420), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetupTable();
        /// <summary>
        /// get_Target returns a BSTR as a managed string. set_Target takes its string by ref, so
        /// the caller's variable may be replaced.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Target();
        [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_TargetOIDName();
        [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_TargetOIDName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_IP();
        [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Community();
        [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// SNMPPort and SNMPVersion cross as signed 16-bit shorts, with a range of -32768 to 32767,
        /// so an int value has to be cast to short before it is placed in the ref variable for the
        /// setter.
        /// </summary>
        [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPPort();
        [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPPort([In, Out] ref short p0);
        [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPVersion();
        [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPVersion([In, Out] ref short p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_CurrentOID();
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Clip has no setter and returns its result as a BSTR, which arrives as a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809422), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Clip();
        /// <summary>
        /// Row, RowSel, Col and ColSel are plain int properties with the usual by-ref setter.
        /// </summary>
        [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Row();
        [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Row([In, Out] ref int p0);
        [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_RowSel();
        [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RowSel([In, Out] ref int p0);
        /// <summary>
        /// RowHeight is an indexed property: the index comes first and, in the setter, the new
        /// value comes last as p1. To set row 3 to a height of 300, call set_RowHeight(ref row, ref
        /// h) with row = 3 and h = 300. ColSort, ColWidth, ColAlignment, ColData and RowData share
        /// this index-then-value shape.
        /// </summary>
        [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_RowHeight([In, Out] ref int Row);
        [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RowHeight([In, Out] ref int Row, [In, Out] ref int p1);
        [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Rows();
        [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Rows([In, Out] ref int p0);
        [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Col();
        [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Col([In, Out] ref int p0);
        [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ColSel();
        [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColSel([In, Out] ref int p0);
        /// <summary>
        /// ColSort and ColAlignment hold short values per column, while ColWidth holds an int per
        /// column.
        /// </summary>
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_ColSort([In, Out] ref int Col);
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColSort([In, Out] ref int Col, [In, Out] ref short p1);
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ColWidth([In, Out] ref int Col);
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColWidth([In, Out] ref int Col, [In, Out] ref int p1);
        [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_ColAlignment([In, Out] ref int Col);
        [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColAlignment([In, Out] ref int Col, [In, Out] ref short p1);
        [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Cols();
        [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Cols([In, Out] ref int p0);
        /// <summary>
        /// There is no get_ColPosition, so through this interface the position can be written but
        /// not read. The arguments are Col followed by the new position.
        /// </summary>
        [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColPosition([In, Out] ref int Col, [In, Out] ref int p1);
        /// <summary>
        /// The return value arrives as a VARIANT (UnmanagedType.Struct) unwrapped to object. For
        /// set_ColData, the managed type of p1 decides the VARIANT type sent: an int goes as VT_I4
        /// and a string as VT_BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_ColData([In, Out] ref int Col);
        [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ColData([In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);
        /// <summary>
        /// RowData mirrors ColData for rows: a VARIANT value indexed by a by-ref row number.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_RowData([In, Out] ref int Row);
        [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_RowData([In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);
        /// <summary>
        /// Cell is indexed by three values in a fixed order: a CellProperties selector, then Row,
        /// then Col. set_Cell adds the new VARIANT-marshalled value as a fourth argument, so the
        /// selector must always be passed first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col);
        [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p3);
        /// <summary>
        /// The DispIds from here to the end are not in declaration order. IDispatch calls go by
        /// DispId, but vtable calls still follow the declaration order, so that order must not
        /// change.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027156), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPContext();
        [DispId(1745027156), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027155), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPUsername();
        [DispId(1745027155), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// SNMPAuthType and SNMPEncryptType are shorts passed as-is; the valid values are decided
        /// by the COM object.
        /// </summary>
        [DispId(1745027154), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPAuthType();
        [DispId(1745027154), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPAuthType([In, Out] ref short p0);
        /// <summary>
        /// The value crosses as a BSTR in both directions, and the by-ref setter may replace the
        /// caller's string variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027153), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPAuthPass();
        [DispId(1745027153), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027152), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SNMPEncryptType();
        [DispId(1745027152), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPEncryptType([In, Out] ref short p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027151), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SNMPEncryptPass();
        [DispId(1745027151), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// CommunityReadWrite has its own DispId, separate from Community, so the two are distinct
        /// properties that must each be set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027157), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_CommunityReadWrite();
        [DispId(1745027157), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    }
}
