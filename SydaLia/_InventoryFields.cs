/*
 * Declares a COM collection interface that can be cleared, have entries removed by a VARIANT key,
 * and be walked with foreach.
 */
namespace SydaLia
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("161FC70C-00F1-4981-A5ED-E3A5B256780E")]
    [TypeLibType(0x10d0)]
    public interface _InventoryFields : IEnumerable
    {
        [DispId(0x60030003)]
        void Clear();
        [DispId(0x60030004)]
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Key);
        /// <summary>
        /// Dispatch ID -4 is COM's enumerator slot; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
