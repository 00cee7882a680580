/*
 * Declares three COM dispatch interfaces, imported rather than implemented here, whose methods
 * stand for events raised by COM controls, along with delegate types whose signatures match those
 * events for handlers. Calls are routed by each method's DispId, not by name or by position. Every
 * argument is passed by reference in both directions, so a handler that changes a value such as
 * KeyAscii hands the change back to the COM caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelmeDor
{
	/// <summary>
	/// The Guid must match the dispinterface identity in the type library, because ComImport
	/// declares the interface as defined outside this assembly.
	/// </summary>
	[Guid("CBACBE36-5875-42CD-867A-CA9C0B8E3132")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[ComImport]
	public interface __SingleMIBTree
	{
		/// <summary>
		/// InternalCall means there is no managed body; the runtime dispatches the call through
		/// IDispatch using DispId 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OIDDoubleClick([In][Out][MarshalAs(UnmanagedType.Interface)] ref OID OID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void MouseDown([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float X, [In][Out] ref float Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SelectionChanged([In][Out][MarshalAs(UnmanagedType.Interface)] ref OID OID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void KeyPress([In][Out] ref short KeyAscii);
	}
	/// <summary>
	/// ComVisible(false) keeps these delegates out of COM; each keeps the ref parameters of the
	/// matching interface method.
	/// </summary>
	[ComVisible(false)]
	public delegate void __SingleMIBTree_MouseDownEventHandler([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float X, [In][Out] ref float Y);
	[ComVisible(false)]
	public delegate void __SingleMIBTree_KeyPressEventHandler([In][Out] ref short KeyAscii);

	/// <summary>
	/// Same members and DispIds as __SingleMIBTree, but its own Guid, so it binds to a separate
	/// dispinterface.
	/// </summary>
	[Guid("71DDA2DD-12CF-4ABC-B3F1-6D3AF5FC6AD0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[ComImport]
	public interface __MIBXTree
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OIDDoubleClick([In][Out][MarshalAs(UnmanagedType.Interface)] ref OID OID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void MouseDown([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float X, [In][Out] ref float Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SelectionChanged([In][Out][MarshalAs(UnmanagedType.Interface)] ref OID OID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void KeyPress([In][Out] ref short KeyAscii);
	}
	[ComVisible(false)]
	public delegate void __MIBXTree_MouseDownEventHandler([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float X, [In][Out] ref float Y);
	[ComVisible(false)]
	public delegate void __MIBXTree_KeyPressEventHandler([In][Out] ref short KeyAscii);

	[Guid("C9B24EB5-D2B5-41B6-9CCE-C5B33989A040")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
	[ComImport]
	public interface __ManageMIBs
	{
		/// <summary>
		/// The numbering differs from the tree interfaces: KeyPress is DispId 1 and MouseDown is 2,
		/// so copying declarations between interfaces needs the ids checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void KeyPress([In][Out] ref short KeyAscii);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void MouseDown([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float X, [In][Out] ref float Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void DblClick();
	}
	[ComVisible(false)]
	public delegate void __ManageMIBs_MouseDownEventHandler([In][Out] ref short Button, [In][Out] ref short Shift, [In][Out] ref float X, [In][Out] ref float Y);
	[ComVisible(false)]
	public delegate void __ManageMIBs_KeyPressEventHandler([In][Out] ref short KeyAscii);
	/// <summary>
	/// Parameterless, matching DblClick, which passes no arguments.
	/// </summary>
	[ComVisible(false)]
	public delegate void __ManageMIBs_DblClickEventHandler();
}
