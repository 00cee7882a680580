/*
 * Declares a COM interface for running an inventory engine: hold a connection string, open and
 * close its database, start and stop inventory runs, and shut it down. Member order maps to the
 * COM slot order, so reordering members breaks calls.
 */
namespace SydaLia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("33375BE3-456B-4004-A8D6-F3856A5B60C1")]
    [TypeLibType(0x10d0)]
    public interface _InventoryEngine
    {
        [DispId(0x68030008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DatabaseConnectionString();
        /// <summary>
        /// Shares the getter's dispatch ID, which is how COM pairs both halves into one property;
        /// the value goes by ref, so callers must pass a variable.
        /// </summary>
        [DispId(0x68030008)]
        void set_DatabaseConnectionString([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6003000c)]
        void InventoryNode([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID);
        [DispId(0x6003000d)]
        bool StartInventory([In, Out, MarshalAs(UnmanagedType.BStr), Optional] ref string Criteria);
        [DispId(0x6003000e)]
        void StopInventory();
        [DispId(0x60030013)]
        bool AddSelectedInventoryTablesToDatabase();
        [DispId(0x60030016)]
        bool OpenDatabase([In, MarshalAs(UnmanagedType.BStr)] string ConnectionString = "");
        [DispId(0x60030017)]
        void CloseDatabase();
        [DispId(0x60030018)]
        void RefreshLoggingSettings();
        [DispId(0x60030019)]
        void ShutDown();
    }
}
