namespace MelmeDor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    /// <summary>
    /// Holds a list of OID Objects
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("8200a75c-cdb5-4c7a-89d2-091242b5801c"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OIDTypesClass : _OIDTypes, OIDTypes, IEnumerable
    {

        /// <summary>
        /// Add a new OIDType object to this collection
        /// </summary>
        /// <param name="Value">Value of the PDU Type</param>
        /// <param name="OIDType">Type name of OID</param>
        /// <param name="RootType">Type of the base object if any</param>
        /// <returns>newly created OIDType object</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OIDType Add([In, Out] ref short Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string OIDType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string RootType);
        /// <summary>
        /// release all collections
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        public virtual extern void Clear();
        /// <summary>
        /// remove a OIDType from the collection
        /// </summary>
        /// <param name="vntIndexKey">OIDType to remove</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// DispId -4 is the standard COM NewEnum member; the custom marshaler maps the IEnumVARIANT
        /// it returns to IEnumerator, so foreach works on this collection. Changing the DispId
        /// breaks enumeration from both .NET and COM clients.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Refresh is DispId 0x60030006 and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        public virtual extern void Refresh();

    }
}
