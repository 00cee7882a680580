/*
 * Declares the managed view of a COM dual interface for one OID record, so .NET code can read and
 * write its fields and call its operations on a COM object created elsewhere. Every member is an
 * InternalCall stub that the runtime routes to that object. The methods map to vtable slots in the
 * order they are declared, so members must not be reordered, inserted or removed. Each property is
 * a get_ and a set_ method that share one DispId, which lets late-bound callers see them as a
 * single property.
 */
namespace MelmeDor
{
	using System;

	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.CompilerServices;



	/// <summary>
	/// FDual lets callers use either the vtable or IDispatch with the DispIds below, and
	/// FNonExtensible fixes the dispatch surface to these members. ComImport with this Guid makes a
	/// cast of a COM object to this interface a QueryInterface for that IID.
	/// </summary>
	[Guid("2A712EDC-6634-43BE-BAE7-7C0D21FD0F40")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _OID
	{
		/// <summary>
		/// This shares its DispId with set_OID below; IDispatch tells get and put apart by the
		/// invoke kind, not by the id.
		/// </summary>
		[DispId(1745027095)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_OID();
		
		/// <summary>
		/// This sits between the OID getter and setter because vtable slots follow declaration
		/// order; moving it would shift every later slot, and calls would reach the wrong COM
		/// method.
		/// </summary>
		[DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		 void ShowOIDDetails();
		
		/// <summary>
		/// The value is passed by reference with In and Out, so the string is marshalled as a BSTR
		/// and any value the COM side writes back replaces the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027095)]
		void set_OID([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		/// <summary>
		/// In a COM interface, bool marshals as VARIANT_BOOL by default, so true crosses as -1 and
		/// false as 0.
		/// </summary>
		[DispId(1745027094)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_Skip();
		
		[DispId(1745027094)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Skip([In, Out] ref bool p0);
		
		[DispId(1745027093)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string get_Key();
		
		[DispId(1745027093)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Key([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027092)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string get_ParentOID();
		
		[DispId(1745027092)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_ParentOID([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027091)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_IndexBy();
		
		[DispId(1745027091)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_IndexBy([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027090)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string get_Calculation();
		
		[DispId(1745027090)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Calculation([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		/// <summary>
		/// Line is a 16-bit short on both sides, so values above 32767 cannot be passed through
		/// set_Line.
		/// </summary>
		[DispId(1745027089)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short get_Line();
		
		[DispId(1745027089)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Line([In, Out] ref short p0);
		
		[DispId(1745027088)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Index();
		
		[DispId(1745027088)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Index([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027087)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MIB();
		
		[DispId(1745027087)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_MIB([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027086)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string get_FullName();
		
		[DispId(1745027086)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_FullName([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027084)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Name();
		
		[DispId(1745027084)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Name([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027083)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Description();
		
		[DispId(1745027083)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Description([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027075)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Parse();
		
		[DispId(1745027075)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Parse([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Units();
		
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Units([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		/// <summary>
		/// Both strings go in by reference, and the result comes back as a VARIANT. The runtime
		/// type of the returned object depends on what the COM side stores in it, so check that
		/// type before casting.
		/// </summary>
		[DispId(1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ParseValue([MarshalAs(UnmanagedType.BStr), In, Out] ref string Value, [MarshalAs(UnmanagedType.BStr), In, Out] ref string HexValue);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610809370)]
		 void Clear();
		
		[DispId(1610809372)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		 void Sync();
		
		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int OIDIndex([MarshalAs(UnmanagedType.BStr), In, Out] ref string OID);
		
		[DispId(1610809374)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EnumString([In, Out] ref int Value);
		
		/// <summary>
		/// Default is optional. When a caller leaves it out, the compiler supplies the lowercase
		/// string "unknown", so a call with only Value behaves as if a variable holding "unknown"
		/// were passed.
		/// </summary>
		[DispId(1610809375)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string EnumName([In, Out] ref int Value, [In, Out, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("unknown")] ref string Default);
		
		/// <summary>
		/// This has the same shape as EnumName, but an omitted Default becomes "Unknown" with a
		/// capital U, so the two methods pass different default strings for the same Value.
		/// </summary>
		[DispId(1610809376)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string EnumWords([In, Out] ref int Value, [In, Out, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("Unknown"), Optional] ref string Default);
		
		[DispId(1610809378)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string EnumList();
	}
}
