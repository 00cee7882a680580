/*
 * Declares managed COM interop classes for four MelmeDor components: a MIB tree control, a common
 * tree object, an MIBX tree control and a MIB management control. Each class is a ComImport whose
 * extern members have no managed body; calls are routed by the runtime to the registered COM class
 * named by its Guid, using the DispId on each member. Properties appear as get_/set_ pairs that
 * share one DispId, and every setter passes its value by reference. MIBTreeClass also implements
 * _MIBTreeCommon explicitly, and MIBTreeCommonClass is marked ComConversionLoss, meaning some type
 * information could not be expressed when it was imported. Warning 1591, the missing-XML-comment
 * warning, is disabled for the whole file.
 */
#pragma warning disable 1591

namespace MelmeDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>Class MIBTreeClass</summary>
    [Guid("7DBDAA7F-8F37-4AC6-A008-3D8A93FB4EAA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MelmeDor.__MIBTree\x0\x0")]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComImport()]
    public class MIBTreeClass : _MIBTree, MIBTree, __MIBTree_Event, _MIBTreeCommon
    {
        
        // Properties. 
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Licensed();
        /// <summary>
        /// The getter and setter share DispId 1745027088 and are told apart by invoke kind, so
        /// changing one id without the other splits the property.
        /// </summary>
        [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Licensed([In, Out] ref bool p0);
        
        /// <summary>
        /// DispIds must match the registered type library exactly. The same member name has a
        /// different id on each class, for example DragMethod is 1745027087 here and 1745027075 on
        /// MIBTreeCommonClass, so ids cannot be copied between classes.
        /// </summary>
        // [In, Out] on the setter value keeps the by-reference property-put convention the
        // type library declares.
        [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MIBSelectionType get_DragMethod();
        [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DragMethod([In, Out] ref MIBSelectionType p0);
        
        /// <summary>
        /// OIDsVisible uses 1745027082 here, 1745027074 on MIBTreeCommonClass and 1745027075 on
        /// MIBXTreeClass, so it follows the same per-class rule as DragMethod.
        /// </summary>
        [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_OIDsVisible();
        [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_OIDsVisible([In, Out] ref bool p0);
        
        /// <summary>
        /// The OID argument is an [In, Out] interface reference, so after the call the caller's
        /// variable may point to a different object than before. The result is a BSTR converted to
        /// a managed string.
        /// </summary>
        [DispId(1610809381)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        /// <summary>
        /// This has the same argument convention as GetOIDDetails but its own DispId, 1610809382,
        /// and it returns the details as RTF text.
        /// </summary>
        [DispId(1610809382)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOIDDetailsRTF([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        /// <summary>
        /// This passes the same by-reference OID interface as the two getters above but returns
        /// nothing.
        /// </summary>
        [DispId(1610809383)]
        public virtual extern void ShowOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [DispId(1610809385)]
        public virtual extern void Refresh();
        
        [DispId(1610809386)]
        public virtual extern void Clear();
        
        /// <summary>
        /// This returns a VARIANT marshalled to object, so callers must cast it. The _MIBTreeCommon
        /// version declared below returns void, and that difference is why the interface member is
        /// implemented separately.
        /// </summary>
        [DispId(1610809393)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SelectOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// The OID here is a BSTR string, not an OID interface, so callers pass the identifier text
        /// directly.
        /// </summary>
        [DispId(1610809399)]
        public virtual extern void PopupOIDDetails([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// Optional with DefaultParameterValue(false) records false as the default for Modal in
        /// metadata.
        /// </summary>
        [DispId(1610809400)]
        public virtual extern void SearchMIBTree([In, Out, Optional, DefaultParameterValue(false)] ref bool Modal);
        /// <summary>
        /// These explicit implementations are reached only through a _MIBTreeCommon reference. They
        /// carry no DispId, unlike the public members above that share their names.
        /// </summary>
        extern void _MIBTreeCommon.Clear();
        
        extern void _MIBTreeCommon.Refresh();
        
        /// <summary>
        /// This returns void, while the public SelectOID on this class returns object.
        /// </summary>
        extern void _MIBTreeCommon.SelectOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string _MIBTreeCommon.GetOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string _MIBTreeCommon.GetOIDDetailsRTF([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        extern void _MIBTreeCommon.PopupOIDDetails([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// Modal defaults to false here, as it does on the public member.
        /// </summary>
        extern void _MIBTreeCommon.SearchMIBTree([In, Out, Optional, DefaultParameterValue(false)] ref bool Modal);
    }
    
    /// <summary>Class MIBTreeCommonClass</summary>
    [Guid("EC3FC5C0-359B-459E-84BD-547842DA646E")]
    [ComConversionLoss()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MIBTreeCommonClass : _MIBTreeCommon, MIBTreeCommon
    {
        
        // Methods. 
        [DispId(1610809351)]
        public virtual extern void Clear();
        
        /// <summary>
        /// MIBTreeCommonClass numbers its methods 1610809351 through 1610809357 in declaration
        /// order, unlike the ids on MIBTreeClass.
        /// </summary>
        [DispId(1610809352)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// The OID string is passed by reference, so the callee may write a different value back
        /// into the caller's variable.
        /// </summary>
        [DispId(1610809353)]
        public virtual extern void SelectOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOIDDetailsRTF([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [DispId(1610809356)]
        public virtual extern void PopupOIDDetails([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// The optional Modal flag defaults to false, matching MIBTreeClass.
        /// </summary>
        [DispId(1610809357)]
        public virtual extern void SearchMIBTree([In, Out, Optional, DefaultParameterValue(false)] ref bool Modal);
        
        // Properties. 
        [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_OIDsVisible();
        /// <summary>
        /// The setter takes the value by ref and shares DispId 1745027074 with the getter.
        /// </summary>
        [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_OIDsVisible([In, Out] ref bool p0);
        
        [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MIBSelectionType get_DragMethod();
        [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DragMethod([In, Out] ref MIBSelectionType p0);
    }
    
    /// <summary>Class MIBXTreeClass</summary>
    [Guid("636B4E6E-7831-4903-B64C-3AA6D0722F86")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MelmeDor.__MIBXTree\x0\x0")]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComImport()]
    public class MIBXTreeClass : _MIBXTree, MIBXTree, __MIBXTree_Event
    {
        
        // Properties. 
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Licensed();
        /// <summary>
        /// The setter shares DispId 1745027079 with get_Licensed.
        /// </summary>
        [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Licensed([In, Out] ref bool p0);
        
        /// <summary>
        /// The file name crosses as a BSTR in both directions, and the setter takes it by
        /// reference.
        /// </summary>
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MIBXFilename();
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_MIBXFilename([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_OIDsVisible();
        [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_OIDsVisible([In, Out] ref bool p0);
        
        /// <summary>
        /// Unlike MIBTreeClass, which returns a string, this returns a VARIANT as object, so code
        /// moved between the two classes must cast the result.
        /// </summary>
        [DispId(1610809364)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOIDDetails([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        /// <summary>
        /// This variant takes the OID as a string instead of an OID interface.
        /// </summary>
        [DispId(1610809365)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOIDDetails_MIBX([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// The RTF result is also a VARIANT, and the name is spelled with an underscore, unlike
        /// GetOIDDetailsRTF on the other classes.
        /// </summary>
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOIDDetails_RTF([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [DispId(1610809368)]
        public virtual extern void Refresh();
        
        [DispId(1610809370)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Both the key and the result are BSTR strings, and the key is passed by reference.
        /// </summary>
        [DispId(1610809378)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LookupIcon([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Key);
        
        [DispId(1610809380)]
        public virtual extern void PopupOIDDetails([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// This takes no Modal argument, unlike SearchMIBTree on the other two classes.
        /// </summary>
        [DispId(1610809381)]
        public virtual extern void SearchMIBTree();
        /// <summary>
        /// These add/remove pairs have no DispId and attach or detach handlers for the events of
        /// the source interface named in ComSourceInterfaces. Each add has a matching remove with
        /// the same delegate type.
        /// </summary>
        public virtual extern void add_OIDDoubleClick(__MIBXTree_OIDDoubleClickEventHandler handler);
        public virtual extern void remove_OIDDoubleClick(__MIBXTree_OIDDoubleClickEventHandler handler);
        public virtual extern void add_MouseDown(__MIBXTree_MouseDownEventHandler handler);
        public virtual extern void remove_MouseDown(__MIBXTree_MouseDownEventHandler handler);
        /// <summary>
        /// Like the other events, SelectionChanged is subscribed through its add method and
        /// unsubscribed through the paired remove.
        /// </summary>
        public virtual extern void add_SelectionChanged(__MIBXTree_SelectionChangedEventHandler handler);
        public virtual extern void remove_SelectionChanged(__MIBXTree_SelectionChangedEventHandler handler);
        public virtual extern void add_KeyPress(__MIBXTree_KeyPressEventHandler handler);
        public virtual extern void remove_KeyPress(__MIBXTree_KeyPressEventHandler handler);
    }
    
    /// <summary>Class ManageMIBsClass</summary>
    [Guid("629BE65E-6F28-4DBB-B45A-A74DD11FD0CA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MelmeDor.__ManageMIBs\x0\x0")]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComImport()]
    public class ManageMIBsClass : _ManageMIBs, ManageMIBs, __ManageMIBs_Event
    {
        
        // Properties. 
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Licensed();
        /// <summary>
        /// The setter shares DispId 1745027078 with get_Licensed.
        /// </summary>
        [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Licensed([In, Out] ref bool p0);
        
        /// <summary>
        /// An Int32 property marshalled both ways. No range check is made on the managed side.
        /// </summary>
        [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Row();
        /// <summary>
        /// The new row is passed by ref, so the callee can write a value back into the caller's
        /// variable.
        /// </summary>
        [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Row([In, Out] ref int p0);
        
        /// <summary>
        /// This has DispId 1610809364, the same number MIBXTreeClass uses for GetOIDDetails,
        /// because ids only need to be unique within one class.
        /// </summary>
        [DispId(1610809364)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// The MIB is named by a by-reference BSTR, and no managed-side check is made on the
        /// string.
        /// </summary>
        [DispId(1610809365)]
        public virtual extern void DeleteMIB([In, Out, MarshalAs(UnmanagedType.BStr)] ref string MIB);
        
        /// <summary>
        /// This takes no arguments, so what it deletes is decided by the control's own selection
        /// state.
        /// </summary>
        [DispId(1610809366)]
        public virtual extern void DeleteSelectedMIBs();
    }
}
