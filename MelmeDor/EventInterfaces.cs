/*
 * Declares the COM interop surface for a set of ActiveX controls that browse MIB data. Three
 * IDispatch source interfaces describe the events raised by the browser, table and tree controls,
 * and one dual interface exposes the tree control's properties and methods. A group of delegates
 * matches several of those event signatures for .NET handlers. The control reaches an event sink
 * by dispatch id, so the DispId values and argument types, not the method names, must agree with
 * its type library.
 */
#pragma warning disable CS1591

namespace MelmeDor
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Events of the browser control. With InterfaceIsIDispatch every call arrives through
    /// IDispatch::Invoke by number, so renaming a method here is harmless but renumbering a DispId
    /// stops that event from reaching the sink.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("9B71F782-F9BB-4801-B6BB-A70A2E7838F5")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __MIBBrowser
    {
        
        /// <summary>
        /// Status is passed by reference, so a handler can overwrite it and the new value is
        /// marshaled back to the control when the handler returns.
        /// </summary>
        [DispIdAttribute(1)]
        [PreserveSig()]
        void Active(ref bool Status);
        
        /// <summary>
        /// A handler that assigns true to Cancel hands that value back through the reference; how
        /// the control reacts is decided on its side.
        /// </summary>
        [DispIdAttribute(2)]
        [PreserveSig()]
        void Continue(ref bool Cancel);
        
        /// <summary>
        /// OID arrives as a BSTR converted to a .NET string; because it is ref, a string the
        /// handler assigns is converted back to a BSTR for the caller.
        /// </summary>
        [DispIdAttribute(3)]
        [PreserveSig()]
        void SelChange([MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// Button and Shift are 16-bit integers and X and Y are single-precision floats; these
        /// widths must match the control's type library.
        /// </summary>
        [DispIdAttribute(4)]
        [PreserveSig()]
        void MouseDown(ref short Button, ref short Shift, ref float X, ref float Y);
        
        [DispIdAttribute(5)]
        [PreserveSig()]
        void KeyPress(ref short KeyAscii);
        
        [DispIdAttribute(6)]
        [PreserveSig()]
        void KeyDown(ref short KeyCode, ref short Shift);
        
        /// <summary>
        /// The column list comes as one string rather than an array, so any splitting is left to
        /// the handler.
        /// </summary>
        [DispIdAttribute(7)]
        [PreserveSig()]
        void MoveColumn([MarshalAs(UnmanagedType.BStr)] ref string ColumnList);
    }
    
    /// <summary>
    /// Events of the table control. DispIds 1 to 6 have the same names and signatures as the
    /// browser's, so code written for one handles the other up to id 6; ids 7 to 9 are specific to
    /// the table.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F0842B16-F9C4-4A24-BDD8-8D447DF6C1BA")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __MIBTable
    {
        
        [DispIdAttribute(1)]
        [PreserveSig()]
        void Active(ref bool Status);
        
        [DispIdAttribute(2)]
        [PreserveSig()]
        void Continue(ref bool Cancel);
        
        [DispIdAttribute(3)]
        [PreserveSig()]
        void SelChange([MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        [DispIdAttribute(4)]
        [PreserveSig()]
        void MouseDown(ref short Button, ref short Shift, ref float X, ref float Y);
        
        [DispIdAttribute(5)]
        [PreserveSig()]
        void KeyPress(ref short KeyAscii);
        
        [DispIdAttribute(6)]
        [PreserveSig()]
        void KeyDown(ref short KeyCode, ref short Shift);
        
        /// <summary>
        /// Takes no arguments, so nothing flows back to the control from this event.
        /// </summary>
        [DispIdAttribute(7)]
        [PreserveSig()]
        void UnSupportedTable();
        
        /// <summary>
        /// Row and Col are passed by value and are read-only for the handler, while Value and
        /// ParsedValue are by reference, so either string can be replaced before control returns.
        /// </summary>
        [DispIdAttribute(8)]
        [PreserveSig()]
        void CustomCellFormating(int Row, int Col, [MarshalAs(UnmanagedType.BStr)] ref string Value, [MarshalAs(UnmanagedType.BStr)] ref string ParsedValue);
        
        /// <summary>
        /// Header counterpart of the cell event: a single Index replaces the Row and Col pair, with
        /// the same two by-reference strings.
        /// </summary>
        [DispIdAttribute(9)]
        [PreserveSig()]
        void CustomHeaderFormating(int Index, [MarshalAs(UnmanagedType.BStr)] ref string Value, [MarshalAs(UnmanagedType.BStr)] ref string ParsedValue);
    }
    
    /// <summary>
    /// Events of the tree control, numbered on their own: MouseDown is id 2 here but id 4 on the
    /// browser and table, so one sink serving several controls cannot reuse ids across them.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("8ABDFAAF-3500-4484-94D6-0C1DF6C62D7D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __MIBTree
    {
        
        /// <summary>
        /// The OID is a COM interface pointer passed by reference, so a handler can hand a
        /// different object back.
        /// </summary>
        [DispIdAttribute(1)]
        [PreserveSig()]
        void OIDDoubleClick([MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [DispIdAttribute(2)]
        [PreserveSig()]
        void MouseDown(ref short Button, ref short Shift, ref float X, ref float Y);
        
        [DispIdAttribute(3)]
        [PreserveSig()]
        void SelectionChanged([MarshalAs(UnmanagedType.Interface)] ref OID OID);
        
        [DispIdAttribute(4)]
        [PreserveSig()]
        void KeyPress(ref short KeyAscii);
    }
    
    /// <summary>
    /// Dual interface of the tree control, callable through its vtable as well as IDispatch. For an
    /// imported interface the vtable follows declaration order, so members must not be reordered,
    /// inserted or removed.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F5A19BD1-3D7A-4E0D-B914-6772A9BDCB4D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComConversionLoss()]
    public interface _SingleMIBTree
    {
        /// <summary>
        /// Properties are declared as explicit get_ and set_ methods. Each pair shares one DispId
        /// because COM tells the getter from the setter by invoke kind, not by id, and every setter
        /// takes its value by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027090)]
        bool get_Licensed();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027090)]
        void set_Licensed(ref bool value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027088)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MIB();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027088)]
        void set_MIB([MarshalAs(UnmanagedType.BStr)] ref string value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027085)]
        bool get_OIDsVisible();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027085)]
        void set_OIDsVisible(ref bool value);
        
        /// <summary>
        /// Here the setter is declared before the getter; since the vtable follows declaration
        /// order, this order has to stay as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027080)]
        void set_DragMethod(ref MIBSelectionType value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1745027080)]
        MIBSelectionType get_DragMethod();

        /// <summary>
        /// Selects by the OID's string form, whereas GetOIDDetails and GetOIDDetails_RTF take the
        /// OID object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809371)]
        void SelectOID([MarshalAs(UnmanagedType.BStr)] ref string OID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809372)]
        void SelectAll();

        /// <summary>
        /// MarshalAs Struct on an object return means a VARIANT, so the caller gets a boxed value
        /// whose runtime type it must test before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809386)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOIDDetails([MarshalAs(UnmanagedType.Interface)] ref OID OID);

        /// <summary>
        /// String-keyed form of the details lookup, taking the OID's text instead of an OID object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809387)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOIDDetails_MIBX([MarshalAs(UnmanagedType.BStr)] ref string OID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809388)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOIDDetails_RTF([MarshalAs(UnmanagedType.Interface)] ref OID OID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809390)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809396)]
        bool OIDinMIB([MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// Maps a row number to an OID object; Row is passed by reference like the other integer
        /// arguments on this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809400)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OID LookupOID(ref int Row);

        /// <summary>
        /// Row-based lookup like LookupOID, but it returns the OID as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOIDbyRow(ref int Row);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809402)]
        void DeleteOID([MarshalAs(UnmanagedType.BStr)] ref string OID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809403)]
        void DeleteSelectedMIBs();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809404)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIcon([MarshalAs(UnmanagedType.BStr)] ref string Key);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809406)]
        void PopupOIDDetails([MarshalAs(UnmanagedType.BStr)] ref string OID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809407)]
        void SearchMIBTree();
    }
    
    /// <summary>
    /// The delegates are ComVisible(false), so they exist only on the .NET side. Marking the ref
    /// parameters In and Out copies each value to the handler and back again, which keeps the
    /// write-back of the event interfaces working.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBBrowser_ActiveEventHandler([In()] [Out()] ref bool Status);
    
    [ComVisible(false)]
    public delegate void __MIBBrowser_ContinueEventHandler([In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void __MIBBrowser_KeyDownEventHandler([In()] [Out()] ref short KeyCode, [In()] [Out()] ref short Shift);
    
    [ComVisible(false)]
    public delegate void __MIBBrowser_KeyPressEventHandler([In()] [Out()] ref short KeyAscii);
    
    /// <summary>
    /// Has the same four-parameter shape as the MouseDown methods declared above, so one handler
    /// method can be bound to the browser, table or tree delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBBrowser_MouseDownEventHandler([In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
    
    [ComVisible(false)]
    public delegate void __MIBTable_ActiveEventHandler([In()] [Out()] ref bool Status);
    
    [ComVisible(false)]
    public delegate void __MIBTable_ContinueEventHandler([In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void __MIBTable_KeyDownEventHandler([In()] [Out()] ref short KeyCode, [In()] [Out()] ref short Shift);
    
    [ComVisible(false)]
    public delegate void __MIBTable_KeyPressEventHandler([In()] [Out()] ref short KeyAscii);
    
    [ComVisible(false)]
    public delegate void __MIBTable_MouseDownEventHandler([In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
    
    /// <summary>
    /// Parameterless, matching UnSupportedTable at DispId 7 of the table events.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBTable_UnSupportedTableEventHandler();
    
    /// <summary>
    /// The two tree delegates match the __MIBTree signatures at DispId 4 and DispId 2.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBTree_KeyPressEventHandler([In()] [Out()] ref short KeyAscii);

    [ComVisible(false)]
    public delegate void __MIBTree_MouseDownEventHandler([In()] [Out()] ref short Button, [In()] [Out()] ref short Shift, [In()] [Out()] ref float X, [In()] [Out()] ref float Y);
}
#pragma warning restore CS1591
