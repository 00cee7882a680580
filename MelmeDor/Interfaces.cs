namespace MelmeDor
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass lets new OID() create an OIDClass. Each Guid must equal the interface id in the type
    /// library, or casts to it fail.
    /// </summary>
    [ComImport, Guid("2A712EDC-6634-43BE-BAE7-7C0D21FD0F40"), CoClass(typeof(OIDClass))]
    public interface OID : _OID
    {
    }

    [ComImport, Guid("08D2CEBC-FB98-4931-95DE-6B5B9690CC8A"), CoClass(typeof(OIDTypesClass))]
    public interface OIDTypes : _OIDTypes
    {
    }

    /// <summary>
    /// Inheriting the _Event interface exposes the source interface's calls as .NET events on this
    /// type.
    /// </summary>
    [ComImport, Guid("BA858ECE-9880-43BA-9088-3FFBDD54D034"), CoClass(typeof(OIDDetailsClass))]
    public interface OIDDetails : _OIDDetails, __OIDDetails_Event
    {
    }

    [ComImport, Guid("F1F9E240-479A-4F41-B192-44A61EBECF84"), CoClass(typeof(SettingsClass))]
    public interface Settings : _Settings, __Settings_Event
    {
    }

    [ComImport, Guid("29EB667E-315D-46C3-9697-7B45955A16E5"), CoClass(typeof(MIBBrowserClass))]
    public interface MIBBrowser : _MIBBrowser, __MIBBrowser_Event
    {
    }

    [ComImport, Guid("500A85FC-31DE-486D-AB26-438C726757FF"), CoClass(typeof(MIBTreeClass))]
    public interface MIBTree : _MIBTree, __MIBTree_Event
    {
    }

    [ComImport, Guid("0752806C-2541-40A9-A3E7-28DB88DCF9E4"), CoClass(typeof(MIBTreeCommonClass))]
    public interface MIBTreeCommon : _MIBTreeCommon
    {
    }

    [ComImport, Guid("BE0295A6-BCC4-4680-8DA8-AEF2EF114E57"), CoClass(typeof(MIBXTreeClass))]
    public interface MIBXTree : _MIBXTree, __MIBXTree_Event
    {
    }

    [ComImport, Guid("AF2DC153-F79B-4FF2-8A12-4DFC4403DDDE"), CoClass(typeof(ManageMIBsClass))]
    public interface ManageMIBs : _ManageMIBs, __ManageMIBs_Event
    {
    }

    [ComImport, Guid("F5A19BD1-3D7A-4E0D-B914-6772A9BDCB4D"), CoClass(typeof(SingleMIBTreeClass))]
    public interface SingleMIBTree : _SingleMIBTree, __SingleMIBTree_Event
    {
    }

    /// <summary>
    /// The type library's GUID of OIDType is not known here; it is used only as the type _OIDTypes.Add returns.
    /// </summary>
    public interface OIDType
    {
    }

    /// <summary>
    /// The setting index of MIBTable's Cell property; its named values are not known here.
    /// </summary>
    public enum CellProperties
    {
    }

    /// <summary>
    /// The object calls back on this source interface through IDispatch, so DispId 1, not the name,
    /// identifies Changed.
    /// </summary>
    [ComImport, Guid("EA598FE4-4C4A-4002-9162-C2B543F074FB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __Settings
    {
        [DispId(1)]
        void Changed([In, Out, MarshalAs(UnmanagedType.BStr)] ref string name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object value);
    }

    /// <summary>
    /// No members, so __OIDDetails_Event has no events to add.
    /// </summary>
    [ComImport, Guid("B63F9B4D-B9B7-4A88-B481-2D854727CAC3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __OIDDetails
    {
    }

    /// <summary>
    /// The GUID of this source interface is not known here, so it is a plain managed interface.
    /// </summary>
    public interface __ImportMIBX
    {
        /// <summary>
        /// Not COM-imported, so these methods carry no DispIds and no marshaling attributes.
        /// </summary>
        void Log(ref string message);
        void Error(ref string message);
        void OID(ref string name, ref string value, ref bool flag);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library; ref BStr lets a
    /// handler rewrite the string.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBBrowser_SelChangeEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

    [ComVisible(false)]
    public delegate void __MIBBrowser_MoveColumnEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ColumnList);

    [ComVisible(false)]
    public delegate void __MIBTable_SelChangeEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

    /// <summary>
    /// Row and Col come by value; both strings are by ref and can be changed by the handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBTable_CustomCellFormatingEventHandler(int Row, int Col, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ParsedValue);

    [ComVisible(false)]
    public delegate void __MIBTable_CustomHeaderFormatingEventHandler(int Index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ParsedValue);

    /// <summary>
    /// The OID is passed by ref as an interface pointer.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MIBTree_OIDDoubleClickEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

    [ComVisible(false)]
    public delegate void __MIBTree_SelectionChangedEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

    [ComVisible(false)]
    public delegate void __MIBXTree_OIDDoubleClickEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

    [ComVisible(false)]
    public delegate void __MIBXTree_SelectionChangedEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

    [ComVisible(false)]
    public delegate void __SingleMIBTree_OIDDoubleClickEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

    [ComVisible(false)]
    public delegate void __SingleMIBTree_SelectionChangedEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref OID OID);

    [ComVisible(false)]
    public delegate void __Settings_ChangedEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object value);

    /// <summary>
    /// No MarshalAs here, matching the plain methods of __ImportMIBX.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ImportMIBX_LogEventHandler([In, Out] ref string message);

    [ComVisible(false)]
    public delegate void __ImportMIBX_ErrorEventHandler([In, Out] ref string message);

    [ComVisible(false)]
    public delegate void __ImportMIBX_OIDEventHandler([In, Out] ref string name, [In, Out] ref string value, [In, Out] ref bool flag);

    /// <summary>
    /// ComEventInterface names the source interface and the provider type that implements these
    /// add_ and remove_ methods.
    /// </summary>
    [ComEventInterface(typeof(__Settings), typeof(__Settings_EventProvider)), ComVisible(false)]
    public interface __Settings_Event
    {
        /// <summary>
        /// Each pair attaches or detaches a handler for the source method of the same name.
        /// </summary>
        void add_Changed(__Settings_ChangedEventHandler handler);
        void remove_Changed(__Settings_ChangedEventHandler handler);
    }

    /// <summary>
    /// Empty, because __OIDDetails declares no methods to raise.
    /// </summary>
    [ComEventInterface(typeof(__OIDDetails), typeof(__OIDDetails_EventProvider)), ComVisible(false)]
    public interface __OIDDetails_Event
    {
    }

    /// <summary>
    /// Each add_ has a matching remove_ taking the same delegate type.
    /// </summary>
    [ComEventInterface(typeof(__MIBXTree), typeof(__MIBXTree_EventProvider)), ComVisible(false)]
    public interface __MIBXTree_Event
    {
        void add_OIDDoubleClick(__MIBXTree_OIDDoubleClickEventHandler handler);
        void remove_OIDDoubleClick(__MIBXTree_OIDDoubleClickEventHandler handler);
        void add_MouseDown(__MIBXTree_MouseDownEventHandler handler);
        void remove_MouseDown(__MIBXTree_MouseDownEventHandler handler);
        void add_SelectionChanged(__MIBXTree_SelectionChangedEventHandler handler);
        void remove_SelectionChanged(__MIBXTree_SelectionChangedEventHandler handler);
        void add_KeyPress(__MIBXTree_KeyPressEventHandler handler);
        void remove_KeyPress(__MIBXTree_KeyPressEventHandler handler);
    }

    [ComEventInterface(typeof(__SingleMIBTree), typeof(__SingleMIBTree_EventProvider)), ComVisible(false)]
    public interface __SingleMIBTree_Event
    {
        void add_OIDDoubleClick(__SingleMIBTree_OIDDoubleClickEventHandler handler);
        void remove_OIDDoubleClick(__SingleMIBTree_OIDDoubleClickEventHandler handler);
        void add_MouseDown(__SingleMIBTree_MouseDownEventHandler handler);
        void remove_MouseDown(__SingleMIBTree_MouseDownEventHandler handler);
        void add_SelectionChanged(__SingleMIBTree_SelectionChangedEventHandler handler);
        void remove_SelectionChanged(__SingleMIBTree_SelectionChangedEventHandler handler);
        void add_KeyPress(__SingleMIBTree_KeyPressEventHandler handler);
        void remove_KeyPress(__SingleMIBTree_KeyPressEventHandler handler);
    }

    /// <summary>
    /// No event provider exists for these three sources, so their events are reached through the
    /// sink helpers only.
    /// </summary>
    [ComVisible(false)]
    public interface __MIBTree_Event
    {
    }

    /// <summary>
    /// Without ComEventInterface, this adds no events to MIBBrowser.
    /// </summary>
    [ComVisible(false)]
    public interface __MIBBrowser_Event
    {
    }

    [ComVisible(false)]
    public interface __ManageMIBs_Event
    {
    }
}
