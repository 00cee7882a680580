#pragma warning disable CS1591

namespace MelmeDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is the event interface. It carries the same FHidden flag as MIBTable, so browsers
    /// of the type library do not list it.
    /// </summary>
    [ComImport, Guid("12190268-D01F-4CBE-B2BC-386CED6C7999"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(__MIBTable), typeof(__MIBTable_EventProvider))]
    public interface __MIBTable_Event
    {
        /// <summary>
        /// Each add_/remove_ pair stands for one event. Calls made through this interface do not
        /// reach the COM object directly, because ComEventInterface hands them to
        /// __MIBTable_EventProvider.
        /// </summary>
        void add_Active(__MIBTable_ActiveEventHandler handler);
        void remove_Active(__MIBTable_ActiveEventHandler handler);
        void add_Continue(__MIBTable_ContinueEventHandler handler);
        void remove_Continue(__MIBTable_ContinueEventHandler handler);
        void add_SelChange(__MIBTable_SelChangeEventHandler handler);
        void remove_SelChange(__MIBTable_SelChangeEventHandler handler);
        void add_MouseDown(__MIBTable_MouseDownEventHandler handler);
        void remove_MouseDown(__MIBTable_MouseDownEventHandler handler);
        void add_KeyPress(__MIBTable_KeyPressEventHandler handler);
        void remove_KeyPress(__MIBTable_KeyPressEventHandler handler);
        void add_KeyDown(__MIBTable_KeyDownEventHandler handler);
        void remove_KeyDown(__MIBTable_KeyDownEventHandler handler);
        /// <summary>
        /// Each event has its own delegate type, so the compiler rejects a handler built for one
        /// event when it is passed to another event's add_ method.
        /// </summary>
        void add_UnSupportedTable(__MIBTable_UnSupportedTableEventHandler handler);
        void remove_UnSupportedTable(__MIBTable_UnSupportedTableEventHandler handler);
        void add_CustomCellFormating(__MIBTable_CustomCellFormatingEventHandler handler);
        void remove_CustomCellFormating(__MIBTable_CustomCellFormatingEventHandler handler);
        void add_CustomHeaderFormating(__MIBTable_CustomHeaderFormatingEventHandler handler);
        void remove_CustomHeaderFormating(__MIBTable_CustomHeaderFormatingEventHandler handler);
    }

    /// <summary>
    /// The class shares its GUID with MIBTable. FLicensed marks the control as one that needs a
    /// license when it is created, and FControl marks it as an ActiveX control.
    /// </summary>
    [ComImport, ComSourceInterfaces("MelmeDor.__MIBTable\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed), Guid("E0936039-A86B-405B-A3DB-FFCE4C3C00DF")]
    public class MIBTableClass : _MIBTable, MIBTable, __MIBTable_Event
    {
        /// <summary>
        /// extern together with InternalCall/Runtime means there is no managed body. The runtime
        /// forwards each call to the COM object.
        /// </summary>
        [DispId(1745027107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_Licensed();
        /// <summary>
        /// The Licensed getter and setter share DispId 1745027107, and that shared id is how
        /// late-bound callers see them as one property. By default a bool crosses COM interop here
        /// as a VARIANT_BOOL.
        /// </summary>
        [DispId(1745027107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Licensed([In, Out] ref bool p0);

        /// <summary>
        /// TABLE_ORIENTATION crosses as its underlying integer value.
        /// </summary>
        [DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern TABLE_ORIENTATION get_Orientation();
        /// <summary>
        /// The setter passes the enum by [In, Out] ref, so the caller's variable may hold a
        /// different value when the call returns.
        /// </summary>
        [DispId(1745027106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Orientation([In, Out] ref TABLE_ORIENTATION p0);

        /// <summary>
        /// RefreshTable, RefreshCell and RefreshSelection take no arguments. Unlike RefreshArea,
        /// RefreshRow and RefreshCol, they give the caller no way to name a target in the call
        /// itself.
        /// </summary>
        [DispId(1610809380), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshTable();

        [DispId(1610809381), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshCell();

        [DispId(1610809382), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshSelection();

        /// <summary>
        /// This must match MIBTable.RefreshArea: four ints by ref, rows first and then columns.
        /// </summary>
        [DispId(1610809383), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshArea([In, Out] ref int Row1, [In, Out] ref int Row2, [In, Out] ref int Col1, [In, Out] ref int Col2);

        /// <summary>
        /// Row and Col go in by ref, and the result comes back as a COM interface pointer typed as
        /// OID. Both indices are [In, Out], so the caller's variables may be updated by the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern OID LookupOID([In, Out] ref int Row, [In, Out] ref int Col);

        /// <summary>
        /// The lookup takes the same two by-ref indices as LookupOID but returns a BSTR, which
        /// arrives as a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809385), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string LookupIndex([In, Out] ref int Row, [In, Out] ref int Col);

        /// <summary>
        /// The -1 default has to match the interface, or callers that leave out the argument would
        /// send different values depending on which type they call through.
        /// </summary>
        [DispId(1610809386), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshRow([In] int Row = -1);

        /// <summary>
        /// Each bound defaults to -1 on its own. RefreshRows(5) therefore sends StartRow 5 and
        /// EndRow -1, and RefreshRows() sends -1 for both.
        /// </summary>
        [DispId(1610809387), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshRows([In] int StartRow = -1, [In] int EndRow = -1);

        /// <summary>
        /// This uses the same -1 default as RefreshRow, so RefreshCol() and RefreshCol(-1) send
        /// identical calls.
        /// </summary>
        [DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshCol([In] int Col = -1);

        /// <summary>
        /// This mirrors RefreshRows: RefreshCols(3) sends StartCol 3 and EndCol -1.
        /// </summary>
        [DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshCols([In] int StartCol = -1, [In] int EndCol = -1);

        [DispId(1610809390), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PivotTable();

        /// <summary>
        /// The OID is passed as an [In, Out] BSTR, so the string variable the caller supplies can
        /// come back holding a different value than it sent.
        /// </summary>
        [DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetTable([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// The method returns void, so any result reaches the caller only through the OIDList
        /// variable passed by ref.
        /// </summary>
        [DispId(1610809393), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetOIDList([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OIDList);

        /// <summary>
        /// The 500 default is encoded in the metadata, so it must be the same here and on the
        /// interface.
        /// </summary>
        [DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Activate([In, Out, Optional, DefaultParameterValue((short)500)] ref short Interval);

        [DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectAll();

        [DispId(1610809397), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AutoSize();

        /// <summary>
        /// The Method default of 1 must match MIBTable.Sort.
        /// </summary>
        [DispId(1610809398), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Sort([In, Out] ref int Col, [In, Out, Optional, DefaultParameterValue((short)1)] ref short Method);

        [DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ScanComplete();

        /// <summary>
        /// Status crosses as a VARIANT_BOOL, where true is -1 rather than 1 on the COM side. The
        /// interop layer converts it, so managed code only ever sees true or false.
        /// </summary>
        [DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Watermark([In, Out] ref bool Status);

        /// <summary>
        /// An empty string is the default, so a call without arguments still sends a valid BSTR.
        /// </summary>
        [DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PopupOIDDetails([In, MarshalAs(UnmanagedType.BStr)] string OID = "");

        /// <summary>
        /// The In/Out order of the attributes differs from the interface, but the attributes are
        /// the same, so the marshalling does not change.
        /// </summary>
        [DispId(1610809404), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PopulateCell([Out, In, MarshalAs(UnmanagedType.BStr)] ref string OID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string Error);

        /// <summary>
        /// Clear, Cancel and SetupTable take nothing and return nothing. None of the declarations
        /// here use PreserveSig, so a failing HRESULT from the COM object is raised in managed code
        /// as an exception, typically a COMException, instead of being returned.
        /// </summary>
        [DispId(1610809418), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();

        [DispId(1610809419), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Cancel();

        [DispId(1610809420), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetupTable();

        /// <summary>
        /// The BSTR result becomes a new managed string. A null BSTR from the object arrives as
        /// null, not as an empty string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_Target();
        /// <summary>
        /// Passing the value by ref means the BSTR can be reallocated on return. Read the variable
        /// again after setting if the exact stored value matters.
        /// </summary>
        [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// TargetOIDName is a separate BSTR property from Target, with its own DispId, so each is
        /// read and written through its own accessors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_TargetOIDName();
        [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_TargetOIDName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The address travels as plain BSTR text. This declaration does not check its format, so
        /// whatever string is set reaches the control unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_IP();
        [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Community is read and written as a BSTR, in the same way as the other string properties.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_Community();
        [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// This is a signed short on both sides. A port such as 50000 has to be passed as 50000 -
        /// 65536 = -15536.
        /// </summary>
        [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short get_SNMPPort();
        /// <summary>
        /// The setter takes the same signed short by ref. Port 161 needs no conversion because it
        /// is below 32768.
        /// </summary>
        [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPPort([In, Out] ref short p0);

        /// <summary>
        /// SNMPVersion is a short passed straight through, and nothing in the declaration limits
        /// which numbers may be set.
        /// </summary>
        [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short get_SNMPVersion();
        [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPVersion([In, Out] ref short p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_CurrentOID();
        /// <summary>
        /// As with every string setter here, the BSTR is [In, Out], so the variable passed in may
        /// be rewritten on return.
        /// </summary>
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Clip is declared as a method whose DispId is in the same range as RefreshTable and the
        /// other commands, not the property range. Late-bound callers therefore invoke it rather
        /// than read it, and it has no setter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809422), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Clip();

        /// <summary>
        /// Row is the current row index as an int.
        /// </summary>
        [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Row();
        [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Row([In, Out] ref int p0);

        /// <summary>
        /// RowSel has its own DispId, separate from Row, so the two ends of a row selection are
        /// read and set independently.
        /// </summary>
        [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_RowSel();
        [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_RowSel([In, Out] ref int p0);

        /// <summary>
        /// The index comes first. The setter takes the new height as its last argument.
        /// </summary>
        [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_RowHeight([In, Out] ref int Row);
        /// <summary>
        /// To set row 2 to height 300, call set_RowHeight(ref row, ref height) with row = 2 and
        /// height = 300. Swapping the two ints still compiles, but it addresses row 300 instead.
        /// </summary>
        [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_RowHeight([In, Out] ref int Row, [In, Out] ref int p1);

        /// <summary>
        /// Rows is an int count, and its setter is by ref like every other setter in this class.
        /// </summary>
        [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Rows();
        [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Rows([In, Out] ref int p0);

        /// <summary>
        /// Col and ColSel pair up in the same way as Row and RowSel, each with its own DispId.
        /// </summary>
        [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Col();
        [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Col([In, Out] ref int p0);

        [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_ColSel();
        [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ColSel([In, Out] ref int p0);

        /// <summary>
        /// The getter is keyed by an int column and returns a short, so reading the value for
        /// column 4 means passing a variable that holds 4.
        /// </summary>
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short get_ColSort([In, Out] ref int Col);
        /// <summary>
        /// The column comes first and then the short. For column 4 and value 1, col = 4 and value =
        /// (short)1, and an int literal needs that cast because the parameter is a short.
        /// </summary>
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ColSort([In, Out] ref int Col, [In, Out] ref short p1);

        /// <summary>
        /// ColWidth uses the same index-first pattern as RowHeight, but keyed by column.
        /// </summary>
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_ColWidth([In, Out] ref int Col);
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ColWidth([In, Out] ref int Col, [In, Out] ref int p1);

        /// <summary>
        /// ColAlignment returns a short, not an enum, so callers work with raw numbers.
        /// </summary>
        [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short get_ColAlignment([In, Out] ref int Col);
        [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ColAlignment([In, Out] ref int Col, [In, Out] ref short p1);

        /// <summary>
        /// Cols is the column count, and like Rows its setter is by ref.
        /// </summary>
        [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Cols();
        [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Cols([In, Out] ref int p0);

        /// <summary>
        /// This is a setter only. Nothing can read it back.
        /// </summary>
        [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ColPosition([In, Out] ref int Col, [In, Out] ref int p1);

        /// <summary>
        /// The return is marshalled as a VARIANT (UnmanagedType.Struct), so the object can hold any
        /// type a VARIANT carries, such as an int or a string. An empty VARIANT arrives as null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object get_ColData([In, Out] ref int Col);
        /// <summary>
        /// A managed value becomes a VARIANT according to its runtime type. An int becomes a 32-bit
        /// integer variant and a string becomes a BSTR variant.
        /// </summary>
        [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ColData([In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);

        /// <summary>
        /// RowData mirrors ColData, keyed by row, and returns a VARIANT in the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object get_RowData([In, Out] ref int Row);
        /// <summary>
        /// As with ColData, the object is converted to a VARIANT according to its runtime type
        /// before it crosses to the control.
        /// </summary>
        [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_RowData([In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);

        /// <summary>
        /// Three keys pick the value: Setting names the cell property, then Row and Col name the
        /// cell. The caller has to cast the returned object to the type that property holds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object get_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// The value comes fourth, after Setting, Row and Col, which follows the same last-argument
        /// rule as the other indexed setters.
        /// </summary>
        [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p3);

        /// <summary>
        /// SNMPContext and the properties after it use DispIds numbered above the other properties,
        /// and each still pairs a getter and a setter under one id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027156), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_SNMPContext();
        [DispId(1745027156), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// SNMPUsername is a BSTR property like SNMPContext, with its own DispId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027155), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_SNMPUsername();
        [DispId(1745027155), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// SNMPAuthType and SNMPEncryptType are shorts, so they take raw numbers rather than an
        /// enum type.
        /// </summary>
        [DispId(1745027154), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short get_SNMPAuthType();
        [DispId(1745027154), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPAuthType([In, Out] ref short p0);

        /// <summary>
        /// This string crosses as an ordinary BSTR in both directions, with the same marshalling as
        /// every other string property here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027153), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_SNMPAuthPass();
        [DispId(1745027153), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// This short carries the same rules as SNMPAuthType: it is passed by ref on set and
        /// returned by value on get.
        /// </summary>
        [DispId(1745027152), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short get_SNMPEncryptType();
        [DispId(1745027152), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPEncryptType([In, Out] ref short p0);

        /// <summary>
        /// SNMPEncryptPass has its own DispId, separate from SNMPAuthPass, so setting one leaves
        /// the other's accessors untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027151), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_SNMPEncryptPass();
        [DispId(1745027151), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// CommunityReadWrite has a DispId separate from Community, so each is read and written
        /// through its own accessors.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027157), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_CommunityReadWrite();
        [DispId(1745027157), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The class implements __MIBTable_Event with extern add_/remove_ methods. The
        /// ComEventInterface routing is declared on that interface, so subscriptions are made
        /// through that view of the object.
        /// </summary>
        public virtual extern void add_Active(__MIBTable_ActiveEventHandler handler);
        public virtual extern void remove_Active(__MIBTable_ActiveEventHandler handler);
        public virtual extern void add_Continue(__MIBTable_ContinueEventHandler handler);
        public virtual extern void remove_Continue(__MIBTable_ContinueEventHandler handler);
        public virtual extern void add_SelChange(__MIBTable_SelChangeEventHandler handler);
        public virtual extern void remove_SelChange(__MIBTable_SelChangeEventHandler handler);
        /// <summary>
        /// MouseDown, KeyPress and KeyDown follow the same pattern: one delegate type per event,
        /// added and removed through a matching pair.
        /// </summary>
        public virtual extern void add_MouseDown(__MIBTable_MouseDownEventHandler handler);
        public virtual extern void remove_MouseDown(__MIBTable_MouseDownEventHandler handler);
        public virtual extern void add_KeyPress(__MIBTable_KeyPressEventHandler handler);
        public virtual extern void remove_KeyPress(__MIBTable_KeyPressEventHandler handler);
        public virtual extern void add_KeyDown(__MIBTable_KeyDownEventHandler handler);
        public virtual extern void remove_KeyDown(__MIBTable_KeyDownEventHandler handler);
        public virtual extern void add_UnSupportedTable(__MIBTable_UnSupportedTableEventHandler handler);
        public virtual extern void remove_UnSupportedTable(__MIBTable_UnSupportedTableEventHandler handler);
        /// <summary>
        /// The Formating spelling matches the handler type names and the interface members exactly,
        /// and each declaration here has to match its interface counterpart.
        /// </summary>
        public virtual extern void add_CustomCellFormating(__MIBTable_CustomCellFormatingEventHandler handler);
        public virtual extern void remove_CustomCellFormating(__MIBTable_CustomCellFormatingEventHandler handler);
        /// <summary>
        /// The add_/remove_ pairs appear in the same order as in __MIBTable_Event, ending with
        /// CustomHeaderFormating.
        /// </summary>
        public virtual extern void add_CustomHeaderFormating(__MIBTable_CustomHeaderFormatingEventHandler handler);
        public virtual extern void remove_CustomHeaderFormating(__MIBTable_CustomHeaderFormatingEventHandler handler);
    }
}
