/*
 * Declares the COM dual interface for a details object. It has get_/set_ pairs for Licensed, OID
 * and Title, each pair sharing one DispId, plus parameterless actions and AddMessage. Calls go
 * through runtime stubs to the COM object, and vtable slots follow declaration order.
 */
namespace MelmeDor
{
	using System;

	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.CompilerServices;

	
	/// <summary>
	/// ComConversionLoss records that some information in the source type library could not be
	/// expressed in this managed declaration.
	/// </summary>
	[Guid("BA858ECE-9880-43BA-9088-3FFBDD54D034")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComConversionLoss()]
	[ComImport]
	public interface _OIDDetails
	{
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_Licensed();
		
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Licensed([In, Out] ref bool p0);
		
		/// <summary>
		/// The setter is declared before its getter; keep that order, because it fixes their vtable
		/// slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027076)]
		void set_OID([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1745027076)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string get_OID();
		
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Title();
		
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Title([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
		
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		 void Refresh();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610809353)]
		 void CopyToClipboard();
		
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		 void PrintPopup_Click();
		
		/// <summary>
		/// Only Message is required. Omitted arguments get Color 0, Bold false, FontSize 8 and
		/// Underline false, so a call with only Message is the same as passing 0, false, 8 and
		/// false.
		/// </summary>
		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AddMessage([MarshalAs(UnmanagedType.BStr), In, Out] ref string Message, [In, Out, DefaultParameterValue(0), Optional] ref int Color, [In, Out, DefaultParameterValue(false), Optional] ref bool Bold, [In, Out, DefaultParameterValue((short)8), Optional] ref short FontSize, [In, Out, DefaultParameterValue(false), Optional] ref bool Underline);
	}
}
