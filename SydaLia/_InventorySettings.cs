/*
 * Declares a COM interface for application settings: name, concurrent node count, selection
 * colours, spec list text and template, job spec list and debug tracing. Named options are read
 * with RetrieveOption and written with SaveOption, and a Refresh call sits between them in the
 * slot layout.
 */
namespace SydaLia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("F099057C-366B-4B98-9F51-527CFC00F889")]
    [TypeLibType(0x10d0)]
    public interface _InventorySettings
    {
        [DispId(0x6803000a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ApplicationName();
        [DispId(0x6803000a)]
        void set_ApplicationName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The concurrent node count is a 16-bit short, so values above 32767 cannot be passed.
        /// </summary>
        [DispId(0x68030008)]
        short get_ConcurrentNodes();
        [DispId(0x68030008)]
        void set_ConcurrentNodes([In, Out] ref short p0);
        /// <summary>
        /// Colours travel as 32-bit ints; this interface does not fix how they are encoded.
        /// </summary>
        [DispId(0x68030004)]
        int get_SelectForeColor();
        [DispId(0x68030004)]
        void set_SelectForeColor([In, Out] ref int p0);
        [DispId(0x68030003)]
        int get_SelectBackColor();
        [DispId(0x68030003)]
        void set_SelectBackColor([In, Out] ref int p0);
        [DispId(0x68030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SpecListTemplate();
        [DispId(0x68030002)]
        void set_SpecListTemplate([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SpecList();
        [DispId(0x68030001)]
        void set_SpecList([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030000)]
        bool get_DebugTracing();
        [DispId(0x68030000)]
        void set_DebugTracing([In, Out] ref bool p0);
        /// <summary>
        /// Options are VARIANTs keyed by name; when Default is omitted, an empty string is passed
        /// in its place.
        /// </summary>
        [DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object RetrieveOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] object Default);
        /// <summary>
        /// Value goes by ref as an object, so callers must box it into an object variable first.
        /// </summary>
        [DispId(0x6003000c)]
        void SaveOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
        [DispId(0x6003000d)]
        void Refresh();
        /// <summary>
        /// JobSpecList is declared after Refresh, so its getter and setter come after the methods
        /// in the COM slot layout.
        /// </summary>
        [DispId(0x6803000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_JobSpecList();
        [DispId(0x6803000e)]
        void set_JobSpecList([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
    }
}
