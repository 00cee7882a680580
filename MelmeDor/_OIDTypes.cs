/*
 * Declares the COM dual interface for a collection whose Add returns OIDType items. Remove and
 * Clear act on the collection on the COM side. Because the interface inherits IEnumerable, foreach
 * can walk the items through the marshalled enumerator.
 */
namespace MelmeDor
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.CompilerServices;

	using System.Collections;

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("08D2CEBC-FB98-4931-95DE-6B5B9690CC8A")]
	public interface _OIDTypes : IEnumerable
	{
		/// <summary>
		/// MarshalAs Interface returns a COM interface pointer wrapped as OIDType, and a null
		/// pointer comes back as null. The string parameter named OIDType is used as it stands.
		/// </summary>
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		OIDType Add([In, Out] ref short Value, [MarshalAs(UnmanagedType.BStr), In, Out] ref string OIDType, [MarshalAs(UnmanagedType.BStr), In, Out] ref string RootType);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610809346)]
		 void Clear();
		
		/// <summary>
		/// vntIndexKey crosses as a VARIANT, so any value that fits in a VARIANT can be passed
		/// boxed in an object. The COM side decides which values it accepts.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
		
		/// <summary>
		/// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the IEnumVARIANT
		/// as a managed IEnumerator, and TypeLibFunc FHidden hides the member from type browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		System.Collections.IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610809350)]
		 void Refresh();
	}
}
