/*
 * Declares the COM interop surface for an inventory component, so managed code can create its
 * objects and receive its events. Each ComImport interface with a CoClass attribute lets `new` on
 * the interface create the matching coclass. The double-underscore dispinterfaces describe the
 * callbacks the component fires, and their DispIds decide which method each call reaches. Each
 * ComEventInterface pairs one of them with an event provider type, so handlers attach as ordinary
 * .NET events. The delegates give those events their signatures.
 */
namespace SydaLia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and CoClass together, `new InventoryNode()` creates the coclass and returns
    /// it as this interface. The Guid is the IID used in QueryInterface, so it must match the
    /// component's registration.
    /// </summary>
    [ComImport, Guid("C1C4A07E-EA40-4651-BD43-AA6502E94B6A"), CoClass(typeof(InventoryNodeClass))]
    public interface InventoryNode : _InventoryNode
    {
    }

    [ComImport, Guid("73A897D1-9F53-455C-BCD5-A37564CC5284"), CoClass(typeof(InventoryFieldClass))]
    public interface InventoryField : _InventoryField
    {
    }

    [ComImport, Guid("161FC70C-00F1-4981-A5ED-E3A5B256780E"), CoClass(typeof(InventoryFieldsClass))]
    public interface InventoryFields : _InventoryFields
    {
    }

    /// <summary>
    /// Also inheriting __InventorySettings_Event puts the Changed event on the same object callers
    /// create, so no cast is needed to subscribe.
    /// </summary>
    [ComImport, Guid("F099057C-366B-4B98-9F51-527CFC00F889"), CoClass(typeof(InventorySettingsClass))]
    public interface InventorySettings : _InventorySettings, __InventorySettings_Event
    {
    }

    [ComImport, Guid("C81C8E64-4FC0-41A5-BDCF-CF38A6C23B78"), CoClass(typeof(InventorySpecClass))]
    public interface InventorySpec : _InventorySpec
    {
    }

    /// <summary>
    /// The type library's GUIDs of these default interfaces are not known here, so they are plain
    /// managed interfaces.
    /// </summary>
    public interface _InventorySpecs
    {
    }

    public interface _InventoryStatus
    {
    }

    public interface _SpecField
    {
    }

    public interface InventorySpecs : _InventorySpecs
    {
    }

    public interface InventoryStatus : _InventoryStatus, __InventoryStatus_Event
    {
    }

    public interface SpecField : _SpecField
    {
    }

    public interface ActiveNodes
    {
    }

    public interface InventoryDatabase
    {
    }

    public interface Targets
    {
    }

    /// <summary>
    /// As an IDispatch source interface, its calls arrive through Invoke keyed by DispId. The
    /// numbers, not the method names or their order, pick the method, so each DispId must equal the
    /// one the component fires.
    /// </summary>
    [ComImport, Guid("50D385A7-A773-44BE-BEE1-755F89464688"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __InventoryEngine
    {
        [DispId(1)]
        void InventoryStarted();
        [DispId(2)]
        void InventoryCanceled();
        [DispId(3)]
        void InventoryComplete();
        [DispId(4)]
        void InventoryCompleteFailed();
    }

    [ComImport, Guid("087F130C-FC13-4013-9D98-422D1449A7F1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __ActiveNodes
    {
        /// <summary>
        /// DispIds are numbered per interface: DispId 1 here is a node-level start, separate from
        /// DispId 1 in __InventoryEngine.
        /// </summary>
        [DispId(1)]
        void InventoryStarted([In, Out, MarshalAs(UnmanagedType.Interface)] ref InventoryNode node);
        [DispId(2)]
        void InventoryCanceled([In, Out, MarshalAs(UnmanagedType.Interface)] ref InventoryNode node);
        /// <summary>
        /// percent is marshaled in and out by reference, so a value a handler assigns can be
        /// returned to the firing object.
        /// </summary>
        [DispId(3)]
        void InventoryStatus([In, Out, MarshalAs(UnmanagedType.Interface)] ref InventoryNode node, [In, Out] ref short percent);
        /// <summary>
        /// error arrives as a BSTR by reference and is exposed to handlers as a ref string.
        /// </summary>
        [DispId(4)]
        void InventoryFailed([In, Out, MarshalAs(UnmanagedType.Interface)] ref InventoryNode node, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string error);
        [DispId(5)]
        void InventoryComplete([In, Out, MarshalAs(UnmanagedType.Interface)] ref InventoryNode node);
    }

    [ComImport, Guid("129B624E-1E20-41AD-B342-F345762C6A43"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __InventorySettings
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so the managed type of value
        /// follows whatever variant type the component sends for the named setting.
        /// </summary>
        [DispId(1)]
        void Changed([In, Out, MarshalAs(UnmanagedType.BStr)] ref string name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object value);
    }

    [ComImport, Guid("80DB295E-9A6C-4324-B4D3-72127781EFBA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __InventoryStatus
    {
    }

    [ComImport, Guid("11DC1538-0D2A-45C7-BC9C-E100F8E97997"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface __SpecList
    {
    }

    /// <summary>
    /// These delegates mirror the sink methods one for one, keeping every ref, because handlers
    /// receive the same arguments the sink gets. ComVisible(false) keeps them out of any exported
    /// type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void __InventoryEngine_InventoryStartedEventHandler();
    [ComVisible(false)]
    public delegate void __InventoryEngine_InventoryCanceledEventHandler();
    [ComVisible(false)]
    public delegate void __InventoryEngine_InventoryCompleteEventHandler();
    [ComVisible(false)]
    public delegate void __InventoryEngine_InventoryCompleteFailedEventHandler();
    [ComVisible(false)]
    public delegate void __InventorySettings_ChangedEventHandler(ref string name, ref object value);
    [ComVisible(false)]
    public delegate void __ActiveNodes_InventoryStartedEventHandler(ref InventoryNode node);
    [ComVisible(false)]
    public delegate void __ActiveNodes_InventoryCanceledEventHandler(ref InventoryNode node);
    [ComVisible(false)]
    public delegate void __ActiveNodes_InventoryStatusEventHandler(ref InventoryNode node, ref short percent);
    [ComVisible(false)]
    public delegate void __ActiveNodes_InventoryFailedEventHandler(ref InventoryNode node, ref string error);
    [ComVisible(false)]
    public delegate void __ActiveNodes_InventoryCompleteEventHandler(ref InventoryNode node);

    /// <summary>
    /// ComEventInterface makes the runtime route add and remove on these events to the named
    /// provider type, which links them to the source interface given first.
    /// </summary>
    [ComEventInterface(typeof(__InventoryEngine), typeof(__InventoryEngine_EventProvider)), ComVisible(false)]
    public interface __InventoryEngine_Event
    {
        event __InventoryEngine_InventoryStartedEventHandler InventoryStarted;
        event __InventoryEngine_InventoryCanceledEventHandler InventoryCanceled;
        event __InventoryEngine_InventoryCompleteEventHandler InventoryComplete;
        event __InventoryEngine_InventoryCompleteFailedEventHandler InventoryCompleteFailed;
    }

    /// <summary>
    /// Event names and parameter lists match the __ActiveNodes methods one for one, including the
    /// ref parameters.
    /// </summary>
    [ComEventInterface(typeof(__ActiveNodes), typeof(__ActiveNodes_EventProvider)), ComVisible(false)]
    public interface __ActiveNodes_Event
    {
        event __ActiveNodes_InventoryStartedEventHandler InventoryStarted;
        event __ActiveNodes_InventoryCanceledEventHandler InventoryCanceled;
        event __ActiveNodes_InventoryStatusEventHandler InventoryStatus;
        event __ActiveNodes_InventoryFailedEventHandler InventoryFailed;
        event __ActiveNodes_InventoryCompleteEventHandler InventoryComplete;
    }

    [ComEventInterface(typeof(__InventorySettings), typeof(__InventorySettings_EventProvider)), ComVisible(false)]
    public interface __InventorySettings_Event
    {
        event __InventorySettings_ChangedEventHandler Changed;
    }

    [ComEventInterface(typeof(__InventoryStatus), typeof(__InventoryStatus_EventProvider)), ComVisible(false)]
    public interface __InventoryStatus_Event
    {
    }

    [ComEventInterface(typeof(__SpecList), typeof(__SpecList_EventProvider)), ComVisible(false)]
    public interface __SpecList_Event
    {
    }
}
