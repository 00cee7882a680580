/*
 * Declares the managed side of a COM interface whose methods are all implemented in unmanaged
 * code, so every call crosses into COM through the interface pointer. The members cover a remote
 * target (address, community strings, port, version, user and auth/encryption settings), a grid of
 * rows, columns and cells, and operations that refresh, sort, select and look up entries. Most COM
 * properties appear as paired get_/set_ methods that share one DispId. Read-only ones use C#
 * property syntax with only a getter. Since no member sets PreserveSig, a failing HRESULT from the
 * implementation reaches the caller as an exception rather than a return code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelmeDor
{
	/// <summary>
	/// The COM runtime binds calls to this interface by vtable slot, in the order the members are
	/// declared here, so members must not be reordered, inserted or removed. ComConversionLoss
	/// marks that some type information could not be carried into this declaration.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("BC498622-2C06-4202-88D7-78DE347903E7")]
	[ComConversionLoss]
	public interface MIBTable___v1
	{
		/// <summary>
		/// Because it is declared as a SpecialName method rather than a C# property, callers write
		/// get_Licensed() and set_Licensed(ref v). The shared DispId with set_Licensed is what lets
		/// IDispatch clients treat the two as one property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027107)]
		bool get_Licensed();

		/// <summary>
		/// The new value goes by reference with In/Out, so the caller must pass a variable, which
		/// the implementation may write back to. The same holds for every set_ method below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027107)]
		void set_Licensed([In] [Out] ref bool value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027106)]
		TABLE_ORIENTATION get_Orientation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027106)]
		void set_Orientation([In] [Out] ref TABLE_ORIENTATION value);

		/// <summary>
		/// Only a getter is declared, so this property cannot be assigned through this interface.
		/// The same applies to every member written in property syntax here.
		/// </summary>
		[DispId(1745027105)]
		bool UnSupported
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027105)]
			get;
		}

		[DispId(1745027104)]
		MIBDOWNLOAD_MODE DownloadMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027104)]
			get;
		}

		[DispId(1745027103)]
		int MouseRow
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027103)]
			get;
		}

		[DispId(1745027102)]
		int MouseCol
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027102)]
			get;
		}

		/// <summary>
		/// The object is marshalled as IDispatch, so the caller gets an untyped object that can
		/// only be used through late binding, such as dynamic or reflection.
		/// </summary>
		[DispId(1745027101)]
		object TableObject
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027101)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809380)]
		void RefreshTable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809381)]
		void RefreshCell();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		void RefreshSelection();

		/// <summary>
		/// The four bounds are ordered Row1, Row2, Col1, Col2, so both rows come before both
		/// columns. That differs from LookupOID's Row, Col order, so mixing them up silently
		/// targets the wrong area.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809383)]
		void RefreshArea([In] [Out] ref int Row1, [In] [Out] ref int Row2, [In] [Out] ref int Col1, [In] [Out] ref int Col2);

		/// <summary>
		/// The result is a COM interface pointer wrapped as OID. A null pointer from the
		/// implementation arrives as null, so callers should check before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809384)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OID LookupOID([In] [Out] ref int Row, [In] [Out] ref int Col);

		/// <summary>
		/// The returned BSTR is converted to a managed string, and the interop marshaller frees the
		/// native buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809385)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string LookupIndex([In] [Out] ref int Row, [In] [Out] ref int Col);

		/// <summary>
		/// When Row is omitted, the C# compiler inserts -1 at the call site, so RefreshRow() and
		/// RefreshRow(-1) send the same value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809386)]
		void RefreshRow([In] int Row = -1);

		/// <summary>
		/// Each bound defaults independently. For example, RefreshRows() sends (-1, -1) and
		/// RefreshRows(5) sends (5, -1).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		void RefreshRows([In] int StartRow = -1, [In] int EndRow = -1);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809388)]
		void RefreshCol([In] int Col = -1);

		/// <summary>
		/// Defaults to (-1, -1), the same as RefreshRows, but applied to column indices.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809389)]
		void RefreshCols([In] int StartCol = -1, [In] int EndCol = -1);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809390)]
		void PivotTable();

		[DispId(1745027100)]
		OID TableOID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027100)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The OID string is passed by reference as a BSTR, so the implementation may replace it.
		/// Read the variable again after the call rather than assuming it still holds the input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809391)]
		void GetTable([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string OID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809393)]
		void GetOIDList([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string OIDList);

		/// <summary>
		/// For ComImport interfaces, C# lets callers omit this optional ref argument, and the
		/// compiler then passes a temporary holding 500. The default is cast to short because the
		/// parameter is 16-bit.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809394)]
		void Activate([In] [Out] [Optional] [DefaultParameterValue((short)500)] ref short Interval);

		[DispId(1745027099)]
		bool Busy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027099)]
			get;
		}

		[DispId(1745027098)]
		string Selection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027098)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809395)]
		void SelectAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809397)]
		void AutoSize();

		/// <summary>
		/// Col must always be supplied. Method may be omitted, in which case (short)1 is sent, so
		/// Sort(ref c) and Sort(ref c, ref one) with one = 1 behave the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809398)]
		void Sort([In] [Out] ref int Col, [In] [Out] [Optional] [DefaultParameterValue((short)1)] ref short Method);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809401)]
		void ScanComplete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809402)]
		void Watermark([In] [Out] ref bool Status);

		/// <summary>
		/// Unlike GetTable, the OID here is passed by value, so nothing the implementation does to
		/// it is visible to the caller. If omitted, the declared default string is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809403)]
		void PopupOIDDetails([In] [MarshalAs(UnmanagedType.BStr)] string OID = "");

		/// <summary>
		/// The three Selected* getters each return a fresh BSTR-converted string, so separate reads
		/// are separate COM calls.
		/// </summary>
		[DispId(1745027097)]
		string SelectedOID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027097)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027096)]
		string SelectedRawValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027096)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027095)]
		string SelectedParsedValue
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// All four strings travel in both directions in the order OID, Value, HexValue, Error, and
		/// the implementation may overwrite any of them. Callers should pass variables and read all
		/// four back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809404)]
		void PopulateCell([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string OID, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Value, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Error);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809418)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809419)]
		void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809420)]
		void SetupTable();

		/// <summary>
		/// The string pairs from here on (Target, TargetOIDName, IP, Community, CurrentOID, and the
		/// SNMP strings) all marshal as BSTR both ways and follow the same getter/ref-setter
		/// pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027094)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Target();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027094)]
		void set_Target([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027093)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_TargetOIDName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027093)]
		void set_TargetOIDName([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027092)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_IP();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027092)]
		void set_IP([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027091)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Community();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027091)]
		void set_Community([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		/// <summary>
		/// The port is a signed 16-bit short, holding -32768 to 32767. Casting a number above that
		/// range, such as 40000, to short yields -25536 (40000 - 65536).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027090)]
		short get_SNMPPort();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027090)]
		void set_SNMPPort([In] [Out] ref short value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027089)]
		short get_SNMPVersion();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027089)]
		void set_SNMPVersion([In] [Out] ref short value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027088)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CurrentOID();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027088)]
		void set_CurrentOID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		/// <summary>
		/// This read-only OID object sits beside the string pair get_CurrentOID/set_CurrentOID, but
		/// it is a separate COM call with its own DispId.
		/// </summary>
		[DispId(1745027087)]
		OID CurrentOIDObject
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809422)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Clip();

		/// <summary>
		/// Row and RowSel are separate integers, each with its own DispId, and setting one does not
		/// pass through the other on this side of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027086)]
		int get_Row();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027086)]
		void set_Row([In] [Out] ref int value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027085)]
		int get_RowSel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027085)]
		void set_RowSel([In] [Out] ref int value);

		/// <summary>
		/// This is a parameterized property: the row index goes first, also by reference, so even
		/// reading a height needs a variable for the index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027084)]
		int get_RowHeight([In] [Out] ref int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027084)]
		void set_RowHeight([In] [Out] ref int Row, [In] [Out] ref int value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027083)]
		int get_Rows();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027083)]
		void set_Rows([In] [Out] ref int value);

		/// <summary>
		/// Only a setter is declared, so the position is write-only through this interface. Row
		/// comes first, then the new value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027082)]
		void set_RowPosition([In] [Out] ref int Row, [In] [Out] ref int value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027081)]
		int get_Col();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027081)]
		void set_Col([In] [Out] ref int value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027080)]
		int get_ColSel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027080)]
		void set_ColSel([In] [Out] ref int value);

		/// <summary>
		/// The sort setting for a column is a 16-bit short, the same width as the Method argument
		/// of Sort, while the index stays an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027079)]
		short get_ColSort([In] [Out] ref int Col);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027079)]
		void set_ColSort([In] [Out] ref int Col, [In] [Out] ref short value);

		/// <summary>
		/// The width is indexed by column the same way RowHeight is indexed by row, with both the
		/// index and the value passed by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027078)]
		int get_ColWidth([In] [Out] ref int Col);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027078)]
		void set_ColWidth([In] [Out] ref int Col, [In] [Out] ref int value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027077)]
		short get_ColAlignment([In] [Out] ref int Col);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027077)]
		void set_ColAlignment([In] [Out] ref int Col, [In] [Out] ref short value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027076)]
		int get_Cols();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027076)]
		void set_Cols([In] [Out] ref int value);

		/// <summary>
		/// This is write-only, like set_RowPosition. Col comes first, then the new value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027075)]
		void set_ColPosition([In] [Out] ref int Col, [In] [Out] ref int value);

		/// <summary>
		/// UnmanagedType.Struct on an object means a VARIANT, which the marshaller converts to a
		/// managed object. For example, a VT_I4 becomes a boxed int and a VT_BSTR becomes a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027074)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_ColData([In] [Out] ref int Col);

		/// <summary>
		/// The managed type of the value decides the VARIANT type sent. Passing an int sends VT_I4
		/// and passing a string sends VT_BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027074)]
		void set_ColData([In] [Out] ref int Col, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027073)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_RowData([In] [Out] ref int Row);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027073)]
		void set_RowData([In] [Out] ref int Row, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object value);

		/// <summary>
		/// Setting comes before Row and Col, and all three are passed by reference. The returned
		/// VARIANT depends on all three, so the same cell can yield different types for different
		/// Settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Cell([In] [Out] ref CellProperties Setting, [In] [Out] ref int Row, [In] [Out] ref int Col);

		/// <summary>
		/// The new value comes last, after Setting, Row and Col, and is sent as a VARIANT like
		/// set_ColData.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027072)]
		void set_Cell([In] [Out] ref CellProperties Setting, [In] [Out] ref int Row, [In] [Out] ref int Col, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object value);

		/// <summary>
		/// The DispId values from here on are higher than those above and are not in declaration
		/// order, so they cannot be used to infer vtable slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027156)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_SNMPContext();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027156)]
		void set_SNMPContext([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027155)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_SNMPUsername();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027155)]
		void set_SNMPUsername([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		/// <summary>
		/// The auth and encrypt types are 16-bit shorts sent by value-through-reference, like
		/// SNMPVersion.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027154)]
		short get_SNMPAuthType();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027154)]
		void set_SNMPAuthType([In] [Out] ref short value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027153)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_SNMPAuthPass();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027153)]
		void set_SNMPAuthPass([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027152)]
		short get_SNMPEncryptType();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027152)]
		void set_SNMPEncryptType([In] [Out] ref short value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027151)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_SNMPEncryptPass();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027151)]
		void set_SNMPEncryptPass([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);

		/// <summary>
		/// This pair, the last member, uses a DispId one above SNMPContext's, even though it is
		/// declared after the SNMP group.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027157)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CommunityReadWrite();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027157)]
		void set_CommunityReadWrite([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string value);
	}
}
