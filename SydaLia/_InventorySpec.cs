/*
 * Declares a COM interface for one inventory spec: a selected flag, a file name and a description,
 * plus Load, which takes a file name and returns a bool.
 */
namespace SydaLia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(0x10d0)]
    [Guid("C81C8E64-4FC0-41A5-BDCF-CF38A6C23B78")]
    public interface _InventorySpec
    {
        /// <summary>
        /// Selected is set through a ref bool, so callers pass a variable rather than a literal
        /// true or false.
        /// </summary>
        [DispId(0x68030008)]
        bool get_Selected();
        [DispId(0x68030008)]
        void set_Selected([In, Out] ref bool p0);
        [DispId(0x68030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Filename();
        [DispId(0x68030004)]
        void set_Filename([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description();
        [DispId(0x68030003)]
        void set_Description([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6003000b)]
        bool Load([In, MarshalAs(UnmanagedType.BStr)] string Filename);
    }
}
