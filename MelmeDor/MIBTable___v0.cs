/*
 * Gives .NET code a typed view of a COM object that shows a table (a grid) and carries SNMP
 * connection settings. No wrapper class is involved: each member is a stub that the runtime
 * implements and forwards to the matching native method. The members fall into three groups. One
 * group covers grid layout and cell access, with rows, columns, widths, sorting, and per-row,
 * per-column and per-cell values passed as VARIANTs. Another holds connection settings as strings
 * and shorts, and the rest are commands that refresh, select, sort and fetch tables or OIDs. A
 * caller gets this interface by casting a COM object whose class implements the Guid below, which
 * makes the runtime query the object for it. Properties that can be written are declared as
 * separate get_/set_ methods, and their setters take the new value by reference, so callers must
 * pass a variable rather than a literal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelmeDor
{
#pragma warning disable 1591

    /// <summary>
    /// The Guid is the interface identifier used in QueryInterface when a COM object is cast to
    /// this type, so it has to match the identifier the COM server implements. FHidden hides the
    /// interface in type browsers. ComConversionLoss records that some type information could not
    /// be expressed in this managed declaration. There is no InterfaceType attribute, so the
    /// interface is treated as dual, and the order of declarations below fixes the vtable slots.
    /// Reordering, inserting or removing any member, including a property getter, sends early-bound
    /// calls to the wrong native method.
    /// </summary>
    [ComImport, Guid("51BA38FB-E024-4986-AA22-840AADD38039"), TypeLibType(TypeLibTypeFlags.FHidden), ComConversionLoss]
    public interface MIBTable___v0
    {
        /// <summary>
        /// The getter and setter share DispId 0x68030023, which lets late-bound callers see them as
        /// one Licensed property. SpecialName marks both as accessor methods and keeps them from
        /// being plain methods with odd names. They fill two consecutive slots, getter first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030023)]
        bool get_Licensed();
        /// <summary>
        /// The value is passed by ref with both In and Out, so it is marshalled back after the call
        /// and the COM side can change the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030023)]
        void set_Licensed([In, Out] ref bool p0);

        /// <summary>
        /// Same get/set pattern as Licensed, typed with TABLE_ORIENTATION; the getter must stay
        /// ahead of the setter to keep the slot order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030022)]
        TABLE_ORIENTATION get_Orientation();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030022)]
        void set_Orientation([In, Out] ref TABLE_ORIENTATION p0);

        /// <summary>
        /// Read-only members are declared with C# property syntax and a get accessor only; the
        /// DispId sits on both the property and the accessor, and the getter takes one vtable slot
        /// at this position.
        /// </summary>
        [DispId(0x68030021)]
        bool UnSupported
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030021)] get;
        }

        [DispId(0x68030020)]
        MIBDOWNLOAD_MODE DownloadMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030020)] get;
        }

        /// <summary>
        /// MouseRow and MouseCol come back as plain ints exactly as the COM object reports them;
        /// this declaration enforces no range, so compare them with get_Rows and get_Cols before
        /// using them as indexes.
        /// </summary>
        [DispId(0x6803001F)]
        int MouseRow
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803001F)] get;
        }

        [DispId(0x6803001E)]
        int MouseCol
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803001E)] get;
        }

        /// <summary>
        /// Marshalled as IDispatch, so the caller receives a plain object that can only be used
        /// late-bound (dynamic or reflection) unless it is cast to a known COM interface.
        /// </summary>
        [DispId(0x6803001D)]
        object TableObject
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803001D)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
        }

        /// <summary>
        /// These commands return void, so there is no PreserveSig. A failing HRESULT from the COM
        /// method therefore reaches the caller as a COMException, not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030024)]
        void RefreshTable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030025)]
        void RefreshCell();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030026)]
        void RefreshSelection();
        /// <summary>
        /// The bounds go in as Row1, Row2, Col1, Col2, that is both rows first and then both
        /// columns. This differs from the (Row, Col) order of LookupOID and get_Cell, so mixing up
        /// the two conventions passes a different area.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030027)]
        void RefreshArea([In, Out] ref int Row1, [In, Out] ref int Row2, [In, Out] ref int Col1, [In, Out] ref int Col2);
        /// <summary>
        /// Returns the COM interface pointer marshalled as the OID interface type; the cell
        /// coordinates are ref ints and are copied back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030028)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OID LookupOID([In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// Same coordinates as LookupOID, but the result comes back as a BSTR converted to a
        /// managed string, not as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030029)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIndex([In, Out] ref int Row, [In, Out] ref int Col);
        /// <summary>
        /// The optional parameters here and in the next three methods are passed by value and carry
        /// -1 as their metadata default. A caller that leaves them out therefore sends -1 to the
        /// COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002A)]
        void RefreshRow([In] int Row = -1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002B)]
        void RefreshRows([In] int StartRow = -1, [In] int EndRow = -1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002C)]
        void RefreshCol([In] int Col = -1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002D)]
        void RefreshCols([In] int StartCol = -1, [In] int EndCol = -1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002E)]
        void PivotTable();
        /// <summary>
        /// Read-only, and marshalled as a COM interface of type OID, like the result of LookupOID.
        /// </summary>
        [DispId(0x6803001C)]
        OID TableOID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803001C)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// OID is an In/Out BSTR by ref, so after the call the caller's string variable holds
        /// whatever the COM side left in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003002F)]
        void GetTable([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// The method returns void, so anything it produces comes back only through the ref OIDList
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030031)]
        void GetOIDList([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OIDList);
        /// <summary>
        /// Interval is Optional with a default of 500 and is a ref short. Passing it explicitly
        /// needs a short variable; an int value has to be cast first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030032)]
        void Activate([In, Out, Optional, DefaultParameterValue((short)500)] ref short Interval);
        [DispId(0x6803001B)]
        bool Busy
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803001B)] get;
        }

        /// <summary>
        /// Each read of Selection is a separate COM call that returns a new BSTR converted to a
        /// managed string.
        /// </summary>
        [DispId(0x6803001A)]
        string Selection
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803001A)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030033)]
        void SelectAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030035)]
        void AutoSize();
        /// <summary>
        /// Col is required and Method is optional with a default of 1 as a short. Both are ref, so
        /// the caller's variables are marshalled back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030036)]
        void Sort([In, Out] ref int Col, [In, Out, Optional, DefaultParameterValue((short)1)] ref short Method);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030039)]
        void ScanComplete();
        /// <summary>
        /// Status is a ref bool in both directions, like the Licensed setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003A)]
        void Watermark([In, Out] ref bool Status);
        /// <summary>
        /// OID is passed In only, by value, and defaults to an empty string; unlike most string
        /// arguments here, the caller's variable is never written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003B)]
        void PopupOIDDetails([In, MarshalAs(UnmanagedType.BStr)] string OID = "");
        /// <summary>
        /// SelectedOID, SelectedRawValue and SelectedParsedValue are three independent read-only
        /// BSTR properties; each read is its own call to the COM object.
        /// </summary>
        [DispId(0x68030019)]
        string SelectedOID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030019)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(0x68030018)]
        string SelectedRawValue
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030018)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(0x68030017)]
        string SelectedParsedValue
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030017)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        /// <summary>
        /// All four strings are In/Out BSTRs by ref in the order OID, Value, HexValue, Error. Each
        /// must be a variable, and any of them may hold a different value once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003003C)]
        void PopulateCell([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);
        /// <summary>
        /// Clear, Cancel and SetupTable take no arguments and return void; failures surface as
        /// COMException, as with the refresh commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004A)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004B)]
        void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004C)]
        void SetupTable();

        /// <summary>
        /// Writable string properties use a getter that returns a BSTR and a setter that takes one
        /// by ref. In C# the value is set by calling set_Target(ref s) on a string variable, not by
        /// property assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030016)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Target();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030016)]
        void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030015)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TargetOIDName();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030015)]
        void set_TargetOIDName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// IP and Community follow the same BSTR get/set pattern and sit in the slots right after
        /// TargetOIDName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030014)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IP();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030014)]
        void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Community();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030013)]
        void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The port is a signed 16-bit short, so ports above 32767 have to be passed in their
        /// wrapped form: 50000 becomes (short)50000, which is -15536, and that keeps the same 16
        /// bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030012)]
        short get_SNMPPort();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030012)]
        void set_SNMPPort([In, Out] ref short p0);

        /// <summary>
        /// The version is a short pair of the same shape as SNMPPort; this declaration puts no
        /// limit on which values are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030011)]
        short get_SNMPVersion();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030011)]
        void set_SNMPVersion([In, Out] ref short p0);

        /// <summary>
        /// CurrentOID is the string form; CurrentOIDObject below is a separate read-only member
        /// that returns an OID interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurrentOID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030010)]
        void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [DispId(0x6803000F)]
        OID CurrentOIDObject
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000F)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Returns a BSTR as its result, unlike GetOIDList, which hands its text back through a ref
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003004E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Clip();

        /// <summary>
        /// Row and RowSel are separate int get/set pairs, each with its own DispId and slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000E)]
        int get_Row();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000E)]
        void set_Row([In, Out] ref int p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000D)]
        int get_RowSel();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000D)]
        void set_RowSel([In, Out] ref int p0);

        /// <summary>
        /// An indexed property: the getter takes the row by ref. The setter takes the row first and
        /// the new height last as p1, because a COM property put passes its value after the index
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000C)]
        int get_RowHeight([In, Out] ref int Row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000C)]
        void set_RowHeight([In, Out] ref int Row, [In, Out] ref int p1);

        /// <summary>
        /// Rows is a plain int get/set pair; its setter, like the others, needs a variable because
        /// the value goes by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000B)]
        int get_Rows();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000B)]
        void set_Rows([In, Out] ref int p0);

        /// <summary>
        /// Write-only: there is no get_RowPosition. The setter takes the row and then the value p1,
        /// both by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000A)]
        void set_RowPosition([In, Out] ref int Row, [In, Out] ref int p1);

        /// <summary>
        /// Col and ColSel mirror Row and RowSel for columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030009)]
        int get_Col();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030009)]
        void set_Col([In, Out] ref int p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030008)]
        int get_ColSel();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030008)]
        void set_ColSel([In, Out] ref int p0);

        /// <summary>
        /// Indexed by column, with a short value; the value goes last in the setter, as with
        /// RowHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030007)]
        short get_ColSort([In, Out] ref int Col);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030007)]
        void set_ColSort([In, Out] ref int Col, [In, Out] ref short p1);

        /// <summary>
        /// Indexed by column, with an int value in p1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030006)]
        int get_ColWidth([In, Out] ref int Col);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030006)]
        void set_ColWidth([In, Out] ref int Col, [In, Out] ref int p1);

        /// <summary>
        /// Indexed by column, with a short value; like ColSort, it needs a short variable for p1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030005)]
        short get_ColAlignment([In, Out] ref int Col);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030005)]
        void set_ColAlignment([In, Out] ref int Col, [In, Out] ref short p1);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030004)]
        int get_Cols();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030004)]
        void set_Cols([In, Out] ref int p0);

        /// <summary>
        /// Write-only like set_RowPosition, taking the column and then the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030003)]
        void set_ColPosition([In, Out] ref int Col, [In, Out] ref int p1);

        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT, so any value that converts
        /// to a VARIANT can be stored per column, and null travels as an empty VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ColData([In, Out] ref int Col);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        void set_ColData([In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);

        /// <summary>
        /// The same VARIANT marshalling as ColData, indexed by row.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030001)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_RowData([In, Out] ref int Row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030001)]
        void set_RowData([In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p1);

        /// <summary>
        /// Cell is indexed by three by-ref values in the order Setting, Row, Col. The setter
        /// appends the new VARIANT as a fourth argument p3, so a write is set_Cell(ref setting, ref
        /// row, ref col, ref value).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030000)]
        void set_Cell([In, Out] ref CellProperties Setting, [In, Out] ref int Row, [In, Out] ref int Col, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object p3);

        /// <summary>
        /// These members come after the grid members yet have higher DispIds. Late-bound calls find
        /// them by DispId, while early-bound calls depend only on this position, so any new member
        /// has to go after the last one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030054)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPContext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030054)]
        void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030053)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPUsername();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030053)]
        void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The authentication type is a short get/set pair, like SNMPEncryptType below; the values
        /// it accepts are not listed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030052)]
        short get_SNMPAuthType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030052)]
        void set_SNMPAuthType([In, Out] ref short p0);

        /// <summary>
        /// The passphrase and the encryption passphrase below are plain BSTR get/set pairs,
        /// marshalled like every other string property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030051)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPAuthPass();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030051)]
        void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030050)]
        short get_SNMPEncryptType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030050)]
        void set_SNMPEncryptType([In, Out] ref short p0);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803004F)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPEncryptPass();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803004F)]
        void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The last declared member, so it takes the final two vtable slots; its DispId 0x68030055
        /// is also the highest of the properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030055)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CommunityReadWrite();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030055)]
        void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    }
#pragma warning restore 1591
}
