/*
 * Declares the COM dual interface for settings. It has typed properties for SNMP timeout, retries,
 * request size, an SNMPV2 disable flag and ICMP data, each a get_/set_ pair on one DispId, plus
 * RetrieveOption and SaveOption for named values, and Refresh. Calls are runtime stubs routed to
 * the COM object, with vtable slots in declaration order.
 */
namespace MelmeDor
{
	using System;

	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.CompilerServices;


	[Guid("F1F9E240-479A-4F41-B192-44A61EBECF84")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _Settings
	{
		/// <summary>
		/// The timeout is a 32-bit int, while retries and request size are 16-bit shorts, so values
		/// above 32767 do not fit in those two.
		/// </summary>
		[DispId(1745027076)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int get_SNMPTimeout();
		
		[DispId(1745027076)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_SNMPTimeout([In, Out] ref int p0);
		
		[DispId(1745027075)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		short get_SNMPRetries();
		
		[DispId(1745027075)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_SNMPRetries([In, Out] ref short p0);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027074)]
		short get_SNMPV2RequestSize();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027074)]
		void set_SNMPV2RequestSize([In, Out] ref short p0);
		
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_DisableSNMPV2();
		
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_DisableSNMPV2([In, Out] ref bool p0);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1745027072)]
		string get_ICMPData();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027072)]
		void set_ICMPData([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
		
		/// <summary>
		/// Name crosses as a BSTR and Default as a VARIANT. When Default is omitted, the compiler
		/// passes an empty string, and the returned object is a VARIANT whose type the caller must
		/// check.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610809349)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object RetrieveOption([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [Optional, DefaultParameterValue(""), In, Out, MarshalAs(UnmanagedType.Struct)] ref object Default);
		
		/// <summary>
		/// Value goes out as a VARIANT, and both arguments are passed by reference like the other
		/// methods here.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SaveOption([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [MarshalAs(UnmanagedType.Struct), In, Out] ref object Value);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610809351)]
		 void Refresh();
	}
}
