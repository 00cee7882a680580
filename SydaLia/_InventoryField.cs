/*
 * Declares a COM interface with one method that takes an index, a value and its hex form, plus a
 * node passed by ref, and returns a VARIANT.
 */
namespace SydaLia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("73A897D1-9F53-455C-BCD5-A37564CC5284")]
    [TypeLibType(0x10d0)]
    public interface _InventoryField
    {
        [DispId(0x60030009)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Parse([In, MarshalAs(UnmanagedType.BStr)] string Index, [In, MarshalAs(UnmanagedType.BStr)] string Value, [In, MarshalAs(UnmanagedType.BStr)] string HexValue, [In, Out, MarshalAs(UnmanagedType.Interface)] ref InventoryNode Node);
    }
}
