/*
 * Exposes a licensed ActiveX tree control to managed code as a COM-imported class, along with one
 * enum. Every member is an extern call with no managed body, and the runtime forwards each call to
 * the underlying COM object. Each property appears as a get_/set_ pair that shares one DispId. The
 * four events are wired through add_/remove_ methods against the source interface named on the
 * class. Some operations can be reached both publicly and through explicit _MIBTreeCommon
 * implementations, and these can differ in return type.
 */
namespace MelmeDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means instances are created through COM using the Guid below, so that class ID
    /// must be registered; FLicensed marks the control as needing a license when it is created.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MelmeDor.__SingleMIBTree\0\0")]
    [Guid("F1A581F1-AF57-4200-8F84-7D11539B4D54")]
    public class SingleMIBTreeClass : _SingleMIBTree, SingleMIBTree, __SingleMIBTree_Event, _MIBTreeCommon
    {
        /// <summary>
        /// SpecialName marks the get_/set_ pairs as property accessors rather than ordinary
        /// methods, and both halves of each pair carry the same DispId.
        /// </summary>
        [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Licensed();

        /// <summary>
        /// Setters pass the value by reference with In and Out, so the COM side receives a pointer
        /// and may write back into the caller's variable.
        /// </summary>
        [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Licensed([In, Out] ref bool p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_MIB();

        [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_MIB([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

        [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_OIDsVisible();

        [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_OIDsVisible([In, Out] ref bool p0);

        [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DragMethod([In, Out] ref MIBSelectionType p0);

        [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern MIBSelectionType get_DragMethod();

        /// <summary>
        /// Arguments such as the OID string are passed by reference as a BSTR, so C# callers must
        /// supply a variable rather than a literal.
        /// </summary>
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectAll();

        /// <summary>
        /// The details come back as a VARIANT surfaced as object, so callers must cast the result
        /// to the type they expect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)]
        public virtual extern object GetOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetOIDDetails_MIBX([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)]
        public virtual extern object GetOIDDetails_RTF([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

        [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)]
        public virtual extern bool OIDinMIB([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// LookupOID and GetOIDbyRow both take a row index by reference; the first returns an OID
        /// interface and the second returns a string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030038)]
        public virtual extern OID LookupOID([In, Out] ref int Row);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetOIDbyRow([In, Out] ref int Row);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003a)]
        public virtual extern void DeleteOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003b)]
        public virtual extern void DeleteSelectedMIBs();

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003c)]
        public virtual extern string LookupIcon([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003e)]
        public virtual extern void PopupOIDDetails([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003f)]
        public virtual extern void SearchMIBTree();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// These explicit implementations let callers holding a _MIBTreeCommon reference reach
        /// operations that are also public here, without adding duplicate public members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _MIBTreeCommon.Refresh();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _MIBTreeCommon.SelectOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// Through _MIBTreeCommon the details come back as a string (BSTR). The public GetOIDDetails
        /// returns a VARIANT for the same call, so callers get different types depending on the
        /// reference they use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string _MIBTreeCommon.GetOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        /// <summary>
        /// This member returns a BSTR string, while GetOIDDetails_RTF above returns a VARIANT; they
        /// are separate members despite their similar names.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetOIDDetailsRTF([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _MIBTreeCommon.PopupOIDDetails([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// Modal is optional with a default of false, so a caller that omits it passes false; this
        /// overload sits alongside the parameterless SearchMIBTree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SearchMIBTree([In, Out, Optional, DefaultParameterValue(false)] ref bool Modal);
        /// <summary>
        /// Each event is exposed as an add_/remove_ pair whose delegate type is specific to that
        /// event.
        /// </summary>
        public virtual extern void add_OIDDoubleClick(__SingleMIBTree_OIDDoubleClickEventHandler handler);
        public virtual extern void remove_OIDDoubleClick(__SingleMIBTree_OIDDoubleClickEventHandler handler);
        public virtual extern void add_MouseDown(__SingleMIBTree_MouseDownEventHandler handler);
        public virtual extern void remove_MouseDown(__SingleMIBTree_MouseDownEventHandler handler);
        public virtual extern void add_SelectionChanged(__SingleMIBTree_SelectionChangedEventHandler handler);
        public virtual extern void remove_SelectionChanged(__SingleMIBTree_SelectionChangedEventHandler handler);
        public virtual extern void add_KeyPress(__SingleMIBTree_KeyPressEventHandler handler);
        public virtual extern void remove_KeyPress(__SingleMIBTree_KeyPressEventHandler handler);
    }

    /// <summary>
    /// The enum carries its own Guid so it lines up with its type library definition.
    /// </summary>
    [Guid("2D1EFE38-CFA1-495A-A66A-F16655CA30BE")]
    public enum TABLE_ORIENTATION
    {
        /// <summary>
        /// With no explicit values, NORMAL is 0 and PIVOTED is 1, so a field of this type that was
        /// never set reads as NORMAL.
        /// </summary>
        TABLE_ORIENTATION_NORMAL,
        TABLE_ORIENTATION_PIVOTED
    }
}
