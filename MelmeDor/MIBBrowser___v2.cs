/*
 * Declares the managed view of a COM object for browsing SNMP MIB data: connection and SNMPv3
 * credential settings, query calls such as GetOID, GetNextOID and Cancel, and a results table that
 * is filled, refreshed and read back by row. The runtime binds each member to the native object,
 * so every call goes straight to native code. Read-write settings appear as explicit get_/set_
 * method pairs sharing one dispatch ID, with setters taking the value by ref, while read-only
 * values are ordinary C# properties. Two enums give named numeric values for download and
 * selection modes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelmeDor
{
    /// <summary>
    /// ComImport makes the runtime bind this to an existing COM interface identified by the Guid
    /// below. With no InterfaceType attribute it is treated as dual, so member declaration order
    /// must match the native vtable; inserting, removing or reordering members would send every
    /// later call to the wrong slot.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("AAAB9C09-BC86-47A0-96C2-974123F9A5D8")]
    public interface MIBBrowser___v2
    {
        /// <summary>
        /// Licensed is split into raw accessor methods instead of a C# property; both halves carry
        /// the same dispatch ID, so late-bound callers see a single property, and the setter takes
        /// its value by ref to match the native signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030012)]
        bool get_Licensed();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030012)]
        void set_Licensed(ref bool p0);

        /// <summary>
        /// Returned as IDispatch, so it surfaces as a plain object whose members can only be
        /// reached late-bound, through dynamic or reflection.
        /// </summary>
        [DispId(0x68030011)]
        object TableObject { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] get; }

        /// <summary>
        /// BStr marshalling makes the runtime convert between COM BSTR and managed string in both
        /// directions, for return values and ref parameters alike.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030010)]
        string get_Target();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030010)]
        void set_Target([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000F)]
        string get_IP();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000F)]
        void set_IP([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000E)]
        string get_Community();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000E)]
        void set_Community([MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// A 16-bit signed short: port numbers above 32767 cannot be held as positive values here,
        /// so 40000 would have to be passed as its wrapped value -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000D)]
        short get_SNMPPort();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000D)]
        void set_SNMPPort(ref short p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000C)]
        string get_CurrentOID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000C)]
        void set_CurrentOID([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000B)]
        short get_SNMPVersion();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000B)]
        void set_SNMPVersion(ref short p0);

        /// <summary>
        /// Unlike TableObject, this is typed as the OID interface and marshalled as an interface
        /// pointer, so its members are early-bound.
        /// </summary>
        [DispId(0x6803000A)]
        OID CurrentOIDObject { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] get; }

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030009)]
        string get_Cols();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030009)]
        void set_Cols([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        void Cancel();
        
        /// <summary>
        /// Interval is optional; a caller that omits it gets 500 passed to the native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        void Activate([Optional, DefaultParameterValue((short) 500)] ref short Interval);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        void GetOID([MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// Count defaults to 1 and OID to "x"; OID is passed by value, unlike most string
        /// parameters here, so any change the callee makes is not seen by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)]
        void GetNextOID([Optional, DefaultParameterValue((short) 1)] ref short Count, [Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("x")] string OID);
        /// <summary>
        /// Read-only; there is no setter pair for Busy.
        /// </summary>
        [DispId(0x68030008)]
        bool Busy { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        void SetupTable();
        /// <summary>
        /// All five arguments are passed by ref, so any change the native side makes is copied back
        /// into the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001A)]
        void AddValue([MarshalAs(UnmanagedType.BStr)] ref string ResponseOID, [MarshalAs(UnmanagedType.BStr)] ref string Value, [MarshalAs(UnmanagedType.BStr)] ref string HexValue, [MarshalAs(UnmanagedType.BStr)] ref string Error, ref short RawType);
        /// <summary>
        /// Value, Row and HexValue are required; Error defaults to "OK" and RawType to -1 when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001B)]
        void PopulateRow([MarshalAs(UnmanagedType.BStr)] ref string Value, ref int Row, [MarshalAs(UnmanagedType.BStr)] ref string HexValue, [Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("OK")] ref string Error, [Optional, DefaultParameterValue((short) -1)] ref short RawType);
        
        /// <summary>
        /// Row defaults to -1 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001F)]
        void RefreshRow([Optional, DefaultParameterValue(-1)] ref int Row);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)]
        void RefreshSelection();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030021)]
        void RefreshAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022)]
        void ValueAfterSet([MarshalAs(UnmanagedType.BStr)] ref string NodeID, [MarshalAs(UnmanagedType.BStr)] ref string Value, [MarshalAs(UnmanagedType.BStr)] ref string Error);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
        void RefreshResponse([MarshalAs(UnmanagedType.BStr)] ref string NodeID, [MarshalAs(UnmanagedType.BStr)] ref string Value, [MarshalAs(UnmanagedType.BStr)] ref string HexValue, [MarshalAs(UnmanagedType.BStr)] ref string Error);
        /// <summary>
        /// LookupOID and LookupIndex both map a row number to data, returning an OID interface and
        /// a string respectively, while OIDIndex below goes the other way from an OID string to an
        /// int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002C)]
        OID LookupOID(ref int Row);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LookupIndex(ref int Row);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002E)]
        int OIDIndex([MarshalAs(UnmanagedType.BStr)] ref string OID);
        
        /// <summary>
        /// Row uses the same get_/set_ pattern as the settings above, with an int value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
        int get_Row();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
        void set_Row(ref int p0);

        /// <summary>
        /// Row defaults to -1 when omitted, matching RefreshRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)]
        void EditRow([Optional, DefaultParameterValue(-1)] ref int Row);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)]
        void Clear();

        /// <summary>
        /// IndexerName makes the indexer appear as Fields to COM and other languages, while C# code
        /// reads it as browser[index] with a short index.
        /// </summary>
        [IndexerName("Fields"), DispId(0x68030006)]
        string this[short Index] { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; }
        /// <summary>
        /// MouseRow and MouseCol are read-only ints with no setter pair.
        /// </summary>
        [DispId(0x68030005)]
        int MouseRow { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; }
        [DispId(0x68030004)]
        int MouseCol { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; }
        
        /// <summary>
        /// OID is passed by value and defaults to an empty string when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030034)]
        void PopupOIDDetails([Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string OID);
        /// <summary>
        /// SelectedOID, SelectedRawValue, SelectedParsedValue and Selection are read-only strings,
        /// all marshalled as BSTR on return.
        /// </summary>
        [DispId(0x68030003)]
        string SelectedOID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] get; }
        [DispId(0x68030002)]
        string SelectedRawValue { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030001)]
        string SelectedParsedValue { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; }
        [DispId(0x68030000)]
        string Selection { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; }
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        void SelectAll();

        /// <summary>
        /// Dispatch IDs in this group run downward from 0x6803003B to 0x68030036, but vtable slots
        /// follow declaration order, not dispatch ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003B)]
        string get_SNMPContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003B)]
        void set_SNMPContext([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003A)]
        string get_SNMPUsername();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003A)]
        void set_SNMPUsername([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030039)]
        short get_SNMPAuthType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030039)]
        void set_SNMPAuthType(ref short p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030038)]
        string get_SNMPAuthPass();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030038)]
        void set_SNMPAuthPass([MarshalAs(UnmanagedType.BStr)] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030037)]
        short get_SNMPEncryptType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030037)]
        void set_SNMPEncryptType(ref short p0);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030036)]
        string get_SNMPEncryptPass();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030036)]
        void set_SNMPEncryptPass([MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// CommunityReadWrite is a separate string from Community, each with its own accessor pair
        /// and dispatch ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003C)]
        string get_CommunityReadWrite();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003C)]
        void set_CommunityReadWrite([MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// TableRows is an int read-write pair like Row, with the setter taking its value by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003D)]
        int get_TableRows();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803003D)]
        void set_TableRows(ref int p0);
    }

    /// <summary>
    /// Enum values are fixed numbers shared with the native side, so changing a number would change
    /// what the native side receives; the Guid identifies the type in the type library.
    /// </summary>
    [Guid("562A4324-0BD4-43FA-9D48-904A7E66FC4A")]
    public enum MIBDOWNLOAD_MODE
    {
        MIBDOWNLOAD_MODE_TABLE = 0,
        MIBDOWNLOAD_MODE_OIDLIST = 1
    }

    /// <summary>
    /// Values run contiguously from 0 to 10; casting any other int to this type is legal C# but
    /// yields a value with no name here.
    /// </summary>
    [Guid("90CF68FC-999E-409F-BCE2-14C69252A162")]
    public enum MIBSelectionType
    {
        MIBSelection_Text = 0,
        MIBSelection_OIDList = 1,
        MIBSelection_NamesAndOIDs = 2,
        MIBSelection_OIDsAndNames = 3,
        MIBSelection_MIBTree = 4,
        MIBSelection_FullNames = 5,
        MIBSelection_FullNamesAndOIDs = 6,
        MIBSelection_OIDsAndFullnames = 7,
        MIBSelection_LongNames = 8,
        MIBSelection_CDefines = 9,
        MIBSelection_VBConstants = 10
    }
}
