/*
 * Declares COM interop wrappers for an inventory component that works with network nodes: field
 * parsing, a field collection, a per-node object holding SNMP connection settings, and a hidden
 * engine interface. Each class is marked ComImport with extern virtual members, so the runtime
 * forwards every call to the registered COM object identified by the Guid instead of running
 * managed code. Node properties are exposed as get_/set_ method pairs that share one DispId, which
 * is how COM pairs a property's read and write.
 */
namespace SydaLia
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// ClassInterfaceType.None keeps the runtime from generating a class interface, so callers
    /// reach Parse through the implemented interfaces.
    /// </summary>
    [Guid("DFB8ACE3-1102-4884-99CF-F16E0F4ECC4C"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class InventoryFieldClass : _InventoryField, InventoryField
    {
        /// <summary>
        /// The result is marshaled as a VARIANT, so callers receive a boxed value whose type
        /// depends on the COM side. Node is passed by reference as an interface pointer, so the
        /// callee may replace the caller's variable.
        /// </summary>
        [DispId(0x60030009)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Parse([In, MarshalAs(UnmanagedType.BStr)] string Index, [In, MarshalAs(UnmanagedType.BStr)] string Value, [In, MarshalAs(UnmanagedType.BStr)] string HexValue, [MarshalAs(UnmanagedType.Interface), Out, In] ref InventoryNode Node);
    }

    [Guid("88D494B4-F502-4BF3-A182-FA937611DD48"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class InventoryFieldsClass : _InventoryFields, InventoryFields, IEnumerable
    {
        /// <summary>
        /// Clear and Remove act on the COM-side collection itself; the managed wrapper keeps no
        /// copy of the items to update.
        /// </summary>
        [DispId(0x60030003)]
        public virtual extern void Clear();
        /// <summary>
        /// Key is marshaled as a VARIANT by reference, so the caller must pass a variable, and the
        /// value may come back changed.
        /// </summary>
        [DispId(0x60030004)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), Out, In] ref object Key);
        /// <summary>
        /// DispId -4 is the standard COM "new enum" slot, and FHidden hides the member from type
        /// browsers. The custom marshaler adapts the returned IEnumVARIANT to IEnumerator so
        /// foreach works over the collection. Removing it would break enumeration.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// FCanCreate marks this coclass as creatable, so the class can be constructed with new, which
    /// activates the COM object by its Guid.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("7F2EE9BA-1528-46FD-B59D-C5263D1F7C47"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class InventoryNodeClass : _InventoryNode, InventoryNode
    {
        [DispId(0x60030022)]
        public virtual extern void DebugDump();
        /// <summary>
        /// Sets all SNMPv3 credentials in one call. Each argument is by reference and marked
        /// In/Out, so callers must pass variables, and any of them may be rewritten on return.
        /// </summary>
        [DispId(0x60030023)]
        public virtual extern void SetSNMPv3Settings([MarshalAs(UnmanagedType.BStr), In, Out] ref string Context, [MarshalAs(UnmanagedType.BStr), Out, In] ref string UserName, [Out, MarshalAs(UnmanagedType.BStr), In] ref string IP, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string Community, [In, Out] ref short AuthType, [MarshalAs(UnmanagedType.BStr), In, Out] ref string AuthPass, [In, Out] ref short EncryptType, [In, MarshalAs(UnmanagedType.BStr), Out] ref string EncryptPass);
        /// <summary>
        /// Inventory on a node is started and stopped through the COM object; this wrapper does not
        /// track whether a run is active.
        /// </summary>
        [DispId(0x60030017)]
        public virtual extern void StartInventory();
        [DispId(0x6003001c)]
        public virtual extern void StopInventory();
        /// <summary>
        /// Getter and setter share DispId 0x68030015 to form one COM property. The setter takes a
        /// ref parameter, which is why it appears as two methods and not as a C# property.
        /// </summary>
        [DispId(0x68030015)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ActiveNodes get_CallBack();
        [DispId(0x68030015)]
        public virtual extern void set_CallBack([MarshalAs(UnmanagedType.Interface), In, Out] ref ActiveNodes p0);
        /// <summary>
        /// Every string accessor below marshals as BSTR. Setters take ref string because the type
        /// library declares the argument In/Out.
        /// </summary>
        [DispId(0x68030008)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Community();
        [DispId(0x68030008)]
        public virtual extern void set_Community([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x6803000a)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DNS();
        [DispId(0x6803000a)]
        public virtual extern void set_DNS([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        /// <summary>
        /// SNMPAuthType and SNMPEncryptType are carried as 16-bit shorts. Their meaning is fixed by
        /// the COM component, not by this wrapper.
        /// </summary>
        [DispId(0x68030003)]
        public virtual extern short get_SNMPAuthType();
        [DispId(0x68030003)]
        public virtual extern void set_SNMPAuthType([In, Out] ref short p0);
        [DispId(0x68030001)]
        public virtual extern short get_SNMPEncryptType();
        [DispId(0x68030001)]
        public virtual extern void set_SNMPEncryptType([In, Out] ref short p0);
        [DispId(0x68030000)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPEncryptPass();
        [DispId(0x68030000)]
        public virtual extern void set_SNMPEncryptPass([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x68030002)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPAuthPass();
        [DispId(0x68030002)]
        public virtual extern void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030005)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPContext();
        [DispId(0x68030005)]
        public virtual extern void set_SNMPContext([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x68030004)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SNMPUsername();
        [DispId(0x68030004)]
        public virtual extern void set_SNMPUsername([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x6803000e)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_IP();
        [DispId(0x6803000e)]
        public virtual extern void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030012)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_NodeID();
        [DispId(0x68030012)]
        public virtual extern void set_NodeID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000b)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SysName();
        [DispId(0x6803000b)]
        public virtual extern void set_SysName([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x6803000d)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SystemOID();
        [DispId(0x6803000d)]
        public virtual extern void set_SystemOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000c)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Vendor();
        [DispId(0x6803000c)]
        public virtual extern void set_Vendor([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    }

    /// <summary>
    /// FHidden keeps this interface out of type browsers. It exposes read-only state, including
    /// Active, LastError, Interrupted and TotalNodes, next to the calls that drive the engine.
    /// </summary>
    [Guid("F74C531B-76C2-4775-BA80-7A590617304F"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface InventoryEngine___v1
    {
        [DispId(0x6803000b)]
        bool Active { [DispId(0x6803000b)] get; }
        [DispId(0x6803000a)]
        string LastError { [DispId(0x6803000a)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030009)]
        bool Interrupted { [DispId(0x68030009)] get; }
        /// <summary>
        /// The connection string is declared as get_/set_ methods, not as a property, because its
        /// setter takes the value by reference.
        /// </summary>
        [DispId(0x68030008)][return: MarshalAs(UnmanagedType.BStr)]
        string get_DatabaseConnectionString();
        [DispId(0x68030008)]
        void set_DatabaseConnectionString([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [DispId(0x68030007)]
        InventoryDatabase Database { [DispId(0x68030007)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030006)]
        InventorySettings InventorySettings { [DispId(0x68030006)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030005)]
        InventorySpecs InventorySpecs { [DispId(0x68030005)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030004)]
        ActiveNodes ActiveNodes { [DispId(0x68030004)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// NodeID is passed by reference as an In/Out BSTR, so the caller's string may be replaced
        /// on return.
        /// </summary>
        [DispId(0x6003000c)]
        void InventoryNode([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID);
        /// <summary>
        /// Criteria is marked Optional. Because the declaration is a COM interface, C# allows the
        /// ref argument to be left out, and the marshaler supplies a missing value.
        /// </summary>
        [DispId(0x6003000d)]
        bool StartInventory([In, MarshalAs(UnmanagedType.BStr), Out, Optional] ref string Criteria);
        [DispId(0x6003000e)]
        void StopInventory();
        [DispId(0x68030003)]
        int TotalNodes { [DispId(0x68030003)] get; }
        /// <summary>
        /// Returns a bool instead of throwing, so callers must check the result and may read
        /// LastError to see why it failed.
        /// </summary>
        [DispId(0x60030013)]
        bool AddSelectedInventoryTablesToDatabase();
        /// <summary>
        /// ConnectionString has a default value, so it can be left out. The method reports success
        /// through its bool result.
        /// </summary>
        [DispId(0x60030016)]
        bool OpenDatabase([MarshalAs(UnmanagedType.BStr), In] string ConnectionString = "");
        [DispId(0x60030017)]
        void CloseDatabase();
        [DispId(0x68030002)]
        string Version { [DispId(0x68030002)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030001)]
        string Name { [DispId(0x68030001)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030000)]
        string DLL { [DispId(0x68030000)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Asks the engine to reload its logging settings. Any effect of the call is handled
        /// entirely on the COM side.
        /// </summary>
        [DispId(0x60030018)]
        void RefreshLoggingSettings();
        [DispId(0x60030019)]
        void ShutDown();
    }
}
