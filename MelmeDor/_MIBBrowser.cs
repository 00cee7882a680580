/*
 * Declares a hidden, dual COM interface through which managed code reads and writes paired
 * properties and invokes methods on a COM object identified by a GUID. Each property is a
 * get_/set_ method pair sharing one DispId, so late-bound callers see a single property while
 * early-bound callers call the two methods directly. Strings cross as BSTRs, and most arguments,
 * including every setter value, travel by reference with In and Out, so the callee may hand a
 * changed value back through the same variable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelmeDor
{
    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface is treated as dual, so the runtime
    /// binds early-bound calls by vtable slot in the order declared here; reordering, inserting or
    /// removing members shifts every later slot. FNonExtensible marks the dispatch member set as
    /// fixed, and FHidden keeps the interface out of object browsers.
    /// </summary>
    [ComImport, Guid("29EB667E-315D-46C3-9697-7B45955A16E5"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _MIBBrowser
    {
        /// <summary>
        /// InternalCall with no body leaves the implementation to the COM object, and SpecialName
        /// marks get_ and set_ as accessors. Licensed shares DispId 1745027090 with its setter, so
        /// the two form one dispatch property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027090)]
        bool get_Licensed();
        /// <summary>
        /// The setter takes its value by ref, so a caller must pass a variable rather than a
        /// literal, and that variable may hold a different value after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027090)]
        void set_Licensed([In, Out] ref bool value);

        /// <summary>
        /// String results are marshalled as BSTRs; the marshaller converts a returned BSTR to a
        /// managed string and frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027088)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Target();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027088)]
        void set_Target([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027087)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_IP();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027087)]
        void set_IP([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Community();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        void set_Community([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// SNMPPort is a signed 16-bit short with range -32768 to 32767; a number such as 40000
        /// does not fit, and an unchecked cast turns it into -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027085)]
        short get_SNMPPort();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027085)]
        void set_SNMPPort([In, Out] ref short value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027084)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurrentOID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027084)]
        void set_CurrentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027083)]
        short get_SNMPVersion();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027083)]
        void set_SNMPVersion([In, Out] ref short value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027081)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Cols();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027081)]
        void set_Cols([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// The methods use DispIds in a separate range from the properties' ids, and late-bound
        /// calls are dispatched by these numbers, so they have to match the COM object's own ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
        void Cancel();
        /// <summary>
        /// C# lets callers omit this ref argument only because the interface is a COM import; when
        /// omitted, 500 is placed in a temporary that the callee may change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
        void Activate([In, Out, Optional, DefaultParameterValue((short) 500)] ref short Interval);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
        void GetOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// An omitted Count is sent as 1 and an omitted OID as "x"; OID is In only, so changes the
        /// callee makes to it are not copied back, unlike Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)]
        void GetNextOID([In, Out, Optional, DefaultParameterValue((short) 1)] ref short Count, [In, MarshalAs(UnmanagedType.BStr)] string OID = "x");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
        void SetupTable();
        /// <summary>
        /// All five arguments are by ref with In and Out, so each string must be passed as a
        /// variable and any of them may be rewritten by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        void AddValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ResponseOID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error, [In, Out] ref short RawType);
        /// <summary>
        /// Row is a 32-bit int while RawType is a short; omitted Error and RawType arrive as "OK"
        /// and -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
        void PopulateRow([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out] ref int Row, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, Optional, DefaultParameterValue("OK"), MarshalAs(UnmanagedType.BStr)] ref string Error, [In, Out, Optional, DefaultParameterValue((short) -1)] ref short RawType);
        /// <summary>
        /// An omitted Row is sent as -1, the same default EditRow uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809375)]
        void RefreshRow([In, Out, Optional, DefaultParameterValue(-1)] ref int Row);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
        void RefreshSelection();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        void RefreshAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
        void ValueAfterSet([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809379)]
        void RefreshResponse([In, Out, MarshalAs(UnmanagedType.BStr)] ref string NodeID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Error);
        /// <summary>
        /// The OID result is marshalled as a COM interface pointer and wrapped by the runtime in a
        /// callable wrapper; LookupIndex takes the same int row and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809388)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OID LookupOID([In, Out] ref int Row);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809389)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIndex([In, Out] ref int Row);
        /// <summary>
        /// OIDIndex goes from a string to an int, the opposite direction to LookupOID and
        /// LookupIndex, which take an int row.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
        int OIDIndex([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);

        /// <summary>
        /// Row follows the same accessor pattern, an int getter paired with a setter that takes its
        /// value by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027079)]
        int get_Row();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027079)]
        void set_Row([In, Out] ref int value);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809392)]
        void EditRow([In, Out, Optional, DefaultParameterValue(-1)] ref int Row);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809394)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809396)]
        void PopupOIDDetails([In, MarshalAs(UnmanagedType.BStr)] string OID = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809397)]
        void SelectAll();

        /// <summary>
        /// These properties use DispIds from 1745027126 to 1745027133, above the earlier ones, but
        /// their vtable slots still follow declaration order, not DispId order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027131)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027131)]
        void set_SNMPContext([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027130)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPUsername();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027130)]
        void set_SNMPUsername([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027129)]
        short get_SNMPAuthType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027129)]
        void set_SNMPAuthType([In, Out] ref short value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027128)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPAuthPass();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027128)]
        void set_SNMPAuthPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027127)]
        short get_SNMPEncryptType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027127)]
        void set_SNMPEncryptType([In, Out] ref short value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027126)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SNMPEncryptPass();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027126)]
        void set_SNMPEncryptPass([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027132)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CommunityReadWrite();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027132)]
        void set_CommunityReadWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

        /// <summary>
        /// TableRows occupies the last vtable slot; members added below it leave every earlier slot
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027133)]
        int get_TableRows();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027133)]
        void set_TableRows([In, Out] ref int value);
    }
}
