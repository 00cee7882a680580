/*
 * Declares the COM interface for one inventory target: its ID, IP, DNS, system name, vendor and
 * system OID, SNMP community and SNMPv3 credentials, and a callback object, plus calls to start,
 * stop and dump an inventory. Each property is a get_/set_ pair sharing one dispatch ID. Setters
 * take ref arguments, so callers must pass variables. Member order follows the COM slot layout and
 * must not change.
 */
namespace SydaLia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C1C4A07E-EA40-4651-BD43-AA6502E94B6A")]
    [TypeLibType(0x10d0)]
    public interface _InventoryNode
    {
        /// <summary>
        /// The callback is marshalled as a COM interface pointer of type ActiveNodes, in both the
        /// getter and the setter.
        /// </summary>
        [DispId(0x68030015)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ActiveNodes get_CallBack();
        [DispId(0x68030015)]
        void set_CallBack([In, Out, MarshalAs(UnmanagedType.Interface)] ref ActiveNodes p0);
        [DispId(0x68030012)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NodeID();
        [DispId(0x68030012)]
        void set_NodeID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IP();
        [DispId(0x6803000e)]
        void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SystemOID();
        [DispId(0x6803000d)]
        void set_SystemOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Vendor();
        [DispId(0x6803000c)]
        void set_Vendor([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SysName();
        [DispId(0x6803000b)]
        void set_SysName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DNS();
        [DispId(0x6803000a)]
        void set_DNS([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Community();
        [DispId(0x68030008)]
        void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPContext();
        [DispId(0x68030005)]
        void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPUsername();
        [DispId(0x68030004)]
        void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The authentication type is a 16-bit short, so callers of the ref setter must hold it in
        /// a short variable.
        /// </summary>
        [DispId(0x68030003)]
        short get_SNMPAuthType();
        [DispId(0x68030003)]
        void set_SNMPAuthType([In, Out] ref short p0);
        [DispId(0x68030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPAuthPass();
        [DispId(0x68030002)]
        void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Like the authentication type, the encryption type is a 16-bit short.
        /// </summary>
        [DispId(0x68030001)]
        short get_SNMPEncryptType();
        [DispId(0x68030001)]
        void set_SNMPEncryptType([In, Out] ref short p0);
        [DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPEncryptPass();
        [DispId(0x68030000)]
        void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Takes no arguments and returns nothing, unlike the engine's StartInventory, which takes
        /// optional criteria and returns a bool.
        /// </summary>
        [DispId(0x60030017)]
        void StartInventory();
        [DispId(0x6003001c)]
        void StopInventory();
        [DispId(0x60030022)]
        void DebugDump();
        /// <summary>
        /// Takes the same eight values that the context, username, IP, community, authentication
        /// and encryption properties expose, all by ref, so each argument must be a variable of the
        /// matching type: two shorts and six strings.
        /// </summary>
        [DispId(0x60030023)]
        void SetSNMPv3Settings([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Context, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string UserName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string IP, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Community, [In, Out] ref short AuthType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string AuthPass, [In, Out] ref short EncryptType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string EncryptPass);
    }
}
