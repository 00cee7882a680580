/*
 * Declares managed views of COM classes from a type library so that .NET code can create them and
 * call into them. Each method is extern with a body the runtime supplies. A call is forwarded
 * through COM to the underlying object and matched by its DispId, so no managed logic runs here.
 * Properties appear as get_/set_ method pairs that share one DispId, and their setters take the
 * value by reference. Strings cross as BSTRs and object values as VARIANTs, and two classes name
 * event source interfaces so that COM events surface as .NET events.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ADOX;

namespace SydaLia
{
	/// <summary>
	/// Wraps a COM coclass whose type-library flags mark it as licensed and as a control. The
	/// NUL-terminated ComSourceInterfaces string names its event interface, so .NET handlers can be
	/// attached through the event interface it implements.
	/// </summary>
	[ComImport, Guid("8FAD655E-8C8C-4A4E-B34E-4C8C17E8E561"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ComSourceInterfaces("SydaLia.__InventoryStatus\0\0")]
	public class InventoryStatusClass : _InventoryStatus, InventoryStatus, __InventoryStatus_Event
	{
		/// <summary>
		/// Destructive is optional with a default of false and is passed by reference, so the COM
		/// side may write a value back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809353)]
		public virtual extern void Refresh([Optional, DefaultParameterValue(false), In, Out] ref bool Destructive);
	}

	/// <summary>
	/// Collection wrapper whose IEnumerable implementation lets callers foreach over the specs held
	/// by the COM object.
	/// </summary>
	[ComImport, Guid("0F87CE37-867F-4EC8-B0A8-D8DD6DE8EE17"), ClassInterface(ClassInterfaceType.None)]
	public class InventorySpecsClass : _InventorySpecs, InventorySpecs, IEnumerable
	{
		/// <summary>
		/// Creates a spec from a group and a name and returns it as an InventorySpec interface
		/// pointer. Filename is optional and travels as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InventorySpec NewSpec([In, MarshalAs(UnmanagedType.BStr)] string Group, [In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, MarshalAs(UnmanagedType.BStr), In] string Filename);
		/// <summary>
		/// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the
		/// IEnumVARIANT that COM returns in a managed IEnumerator, which is what makes foreach work
		/// over this collection.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Returns a bool, unlike the void Refresh on the settings class, so callers can branch on
		/// its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809350)]
		public virtual extern bool Refresh();
		/// <summary>
		/// Key is marshaled as a VARIANT by reference, so any boxed value can be passed, and the
		/// caller's variable may be overwritten on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809347)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] [Out] ref object Key);
		/// <summary>
		/// List is passed by reference as a BSTR, so a literal cannot be passed and the string may
		/// come back changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809351)]
		public virtual extern void SelectSpecs([MarshalAs(UnmanagedType.BStr), In] [Out] ref string List);
	}

	/// <summary>
	/// Settings coclass. Its get_/set_ pairs map property reads and writes to the shared DispIds,
	/// and its ComSourceInterfaces entry enables the Changed event.
	/// </summary>
	[ComImport, Guid("DFFE5CB6-2FE6-4E73-8FE9-307BA0000482"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("SydaLia.__InventorySettings\0\0")]
	public class InventorySettingsClass : _InventorySettings, InventorySettings, __InventorySettings_Event
	{
		/// <summary>
		/// The getter and the setter below share DispId 1745027082, which is how COM ties them into
		/// one property.
		/// </summary>
		[DispId(1745027082)][return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string get_ApplicationName();
        /// <summary>
        /// The setter takes a by-reference BSTR, so callers must pass a variable, and the COM
        /// object may write into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027082)]
        public virtual extern void set_ApplicationName([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		/// <summary>
		/// ConcurrentNodes is a 16-bit short, so values above 32767 cannot be expressed through
		/// this accessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		public virtual extern short get_ConcurrentNodes();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		public virtual extern void set_ConcurrentNodes([In, Out] ref short p0);
		/// <summary>
		/// Colors are exchanged as plain 32-bit ints with no conversion on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		public virtual extern int get_SelectForeColor();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		public virtual extern void set_SelectForeColor([In, Out] ref int p0);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		public virtual extern int get_SelectBackColor();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		public virtual extern void set_SelectBackColor([In, Out] ref int p0);
		/// <summary>
		/// Template text crosses as a BSTR in both directions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027074)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_SpecListTemplate();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027074)]
		public virtual extern void set_SpecListTemplate([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		[DispId(1745027073)][return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string get_SpecList();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027073)]
		public virtual extern void set_SpecList([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		/// <summary>
		/// Boolean setting; the setter below takes it by reference like the other setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027072)]
		public virtual extern bool get_DebugTracing();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027072)]
		public virtual extern void set_DebugTracing([In, Out] ref bool p0);
		/// <summary>
		/// Looks up a named option and returns it as a VARIANT. If Default is omitted, the declared
		/// default value is sent in its place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809355)][return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object RetrieveOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), Optional, DefaultParameterValue(""), In] object Default);
		/// <summary>
		/// Value is a by-reference VARIANT, so callers pass an object variable that the COM side
		/// may replace.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809356)]
		public virtual extern void SaveOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct), In] [Out] ref object Value);
		/// <summary>
		/// Takes no arguments and returns nothing, so a caller cannot tell from the call alone
		/// whether anything changed.
		/// </summary>
		[DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Refresh();
		/// <summary>
		/// Uses its own DispId, separate from SpecList, so the two lists are distinct properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027086)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_JobSpecList();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027086)]
		public virtual extern void set_JobSpecList([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		/// <summary>
		/// Adding a handler makes the runtime subscribe to the COM object's event source, and
		/// removing the last handler unsubscribes.
		/// </summary>
		public virtual extern event __InventorySettings_ChangedEventHandler Changed;
	}

	/// <summary>
	/// Hidden COM interface carrying the same DispIds as InventorySettingsClass, plus Targets,
	/// SNMPTimeout, SNMPRetries and RestartDelay, which the class does not declare.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("E48537D8-A308-4CD6-83DE-E7FD1B7D6DC4")]
	public interface InventorySettings___v0
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027082)][return: MarshalAs(UnmanagedType.BStr)]
		string get_ApplicationName();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027082)]
		void set_ApplicationName([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		/// <summary>
		/// Read-only property whose value comes back as an interface pointer, with no setter
		/// declared.
		/// </summary>
		[DispId(1745027081)]
		Targets Targets
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027081)][return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		short get_ConcurrentNodes();
		[DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_ConcurrentNodes([Out] [In] ref short p0);
		/// <summary>
		/// Unlike the explicit set_ methods, this setter takes its value by value, marked In only,
		/// so assigning a literal works.
		/// </summary>
		[DispId(1745027079)]
		short SNMPTimeout
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027079)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027079)]
			[param: In]
			set;
		}
		/// <summary>
		/// Same by-value In setter pattern as SNMPTimeout, with its own DispId.
		/// </summary>
		[DispId(1745027078)]
		short SNMPRetries
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027078)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027078)]
			[param: In]
			set;
		}
		/// <summary>
		/// Short value with the same get/set pattern as the two SNMP properties above.
		/// </summary>
		[DispId(1745027077)]
		short RestartDelay
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027077)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027077)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		int get_SelectForeColor();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		void set_SelectForeColor([In] [Out] ref int p0);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		int get_SelectBackColor();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		void set_SelectBackColor([In] [Out] ref int p0);
		[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		string get_SpecListTemplate();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027074)]
		void set_SpecListTemplate([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		string get_SpecList();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027073)]
		void set_SpecList([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027072)]
		bool get_DebugTracing();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027072)]
		void set_DebugTracing([In] [Out] ref bool p0);
		/// <summary>
		/// Shares DispId 1610809355 with the class method, so both dispatch to the same COM member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809355)][return: MarshalAs(UnmanagedType.Struct)]
		object RetrieveOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct), Optional, DefaultParameterValue("")] object Default);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809356)]
		void SaveOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object Value);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809357)]
		void Refresh();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027086)][return: MarshalAs(UnmanagedType.BStr)]
		string get_JobSpecList();
		[DispId(1745027086)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_JobSpecList([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
	}

	/// <summary>
	/// Wraps a single spec. The Selected, Filename and Description accessors use get_/set_ pairs,
	/// and Load takes a filename by value.
	/// </summary>
	[ComImport, Guid("73ACA6DC-BAA2-4975-A69C-B23322A682A8"), ClassInterface(ClassInterfaceType.None)]
	public class InventorySpecClass : _InventorySpec, InventorySpec
	{
		/// <summary>
		/// Selected has a getter and a by-reference setter that share DispId 1745027080.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		public virtual extern bool get_Selected();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		public virtual extern void set_Selected([In] [Out] ref bool p0);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Filename();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		public virtual extern void set_Filename([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Description();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		public virtual extern void set_Description([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		/// <summary>
		/// Filename is passed by value as a BSTR, and the bool result reports the outcome to the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809355)]
		public virtual extern bool Load([MarshalAs(UnmanagedType.BStr), In] string Filename);
	}

	/// <summary>
	/// Describes one field of a spec through five get_/set_ property pairs: Name, FieldType, Size,
	/// MIB and Parse.
	/// </summary>
	[ComImport, Guid("C42641FC-4B2E-4459-B400-3ABCA6076D6D"), ClassInterface(ClassInterfaceType.None)]
	public class SpecFieldClass : _SpecField, SpecField
	{
		[DispId(1745027079)][return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern string get_Name();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027079)]
		public virtual extern void set_Name([Out] [In] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		/// <summary>
		/// The field type is an ADOX DataTypeEnum, passed to and from COM as its underlying
		/// integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027078)]
		public virtual extern DataTypeEnum get_FieldType();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027078)]
		public virtual extern void set_FieldType([Out] [In] ref DataTypeEnum p0);
		/// <summary>
		/// Size is a 32-bit int, and the setter passes it by reference like the other setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027077)]
		public virtual extern int get_Size();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027077)]
		public virtual extern void set_Size([Out] [In] ref int p0);
		/// <summary>
		/// MIB travels as a BSTR, and its setter may write back into the caller's string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MIB();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		public virtual extern void set_MIB([Out] [In] [MarshalAs(UnmanagedType.BStr)] ref string p0);
		[DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Parse();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		public virtual extern void set_Parse([Out] [In] [MarshalAs(UnmanagedType.BStr)] ref string p0);
	}
}
