namespace MelmeDor
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    /// <summary>
    /// Object for an item in the MIB Tree
    /// </summary>
    [ComImport, Guid("236fb1c1-d751-48df-a47a-060541c80bbc"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    public class OIDClass : _OID, OID
    {

        /// <summary>
        /// Getter and setter below share DispId 0x68030017, so COM sees them as one property;
        /// changing either id alone splits get_OID and set_OID into two unrelated members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OID();
        /// <summary>
        /// Show the DDK MIBTree Control Debug Form
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030018)]
        public virtual extern void ShowOIDDetails();
        /// <summary>
        /// The value goes by ref as a BStr, as the COM property put expects, so the caller's string
        /// variable may be changed by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030017)]
        public virtual extern void set_OID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Skip shares DispId 0x68030016 with its setter, making one COM property; the Key summary
        /// ties a ".0" key to a parent that has Skip set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030016)]
        public virtual extern bool get_Skip();
        /// <summary>
        /// The flag is passed by ref, so the caller must hold it in a variable rather than pass a
        /// literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030016)]
        public virtual extern void set_Skip([In, Out] ref bool p0);
        /// <summary>
        /// OID/Label for this MIB item [Read Only][if .0 - parent has skip]
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030015)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Key();
        /// <summary>
        /// OID/Label for this MIB item [Read Only][if .0 - parent has skip]
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030015)]
        public virtual extern void set_Key([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// ParentOID is the get half of DispId 0x68030014; OIDIndex reports an offset measured from
        /// this parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030014)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParentOID();
        /// <summary>
        /// Set half of ParentOID; it must keep DispId 0x68030014 to pair with the getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030014)]
        public virtual extern void set_ParentOID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// IndexBy is the get half of DispId 0x68030013.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_IndexBy();
        /// <summary>
        /// Set half of IndexBy; the shared DispId 0x68030013 binds it to the getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030013)]
        public virtual extern void set_IndexBy([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Calculation is the get half of DispId 0x68030012.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030012)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Calculation();
        /// <summary>
        /// Set half of Calculation, paired by DispId 0x68030012.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030012)]
        public virtual extern void set_Calculation([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Line comes back as a 16-bit short, so values stay within -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030011)]
        public virtual extern short get_Line();
        /// <summary>
        /// Set half of Line; the value is passed by ref as a short and must fit 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030011)]
        public virtual extern void set_Line([In, Out] ref short p0);
        /// <summary>
        /// The Index getter returns a string, so the -1 invalid marker on the setter summary comes
        /// back as the text "-1", not a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Index();
        /// <summary>
        /// Index value for this MIB Item [if -1 it is invalid]
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030010)]
        public virtual extern void set_Index([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// MIB is the get half of DispId 0x6803000F.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000F)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MIB();
        /// <summary>
        /// Set half of MIB, paired by DispId 0x6803000F.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000F)]
        public virtual extern void set_MIB([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Get half of FullName; the setter summary marks the property read only even though a put
        /// is exposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FullName();
        /// <summary>
        /// Full MIB name of this item [Read Only]
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000E)]
        public virtual extern void set_FullName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Name is the get half of DispId 0x6803000C.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000C)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        /// <summary>
        /// Name of this MIB item
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000C)]
        public virtual extern void set_Name([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Get half of Description, DispId 0x6803000B; the summary marks it read only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000B)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description();
        /// <summary>
        /// Description about this MIB Item [Read Only]
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6803000B)]
        public virtual extern void set_Description([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Parse is the get half of DispId 0x68030003.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Parse();
        /// <summary>
        /// Set half of Parse, paired by DispId 0x68030003.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030003)]
        public virtual extern void set_Parse([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Units is the get half of DispId 0x68030002; its text labels numeric values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Units();
        /// <summary>
        /// Unit of measure for numeric values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        public virtual extern void set_Units([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// if this object is an enum, convert a value from the object into a readable value
        /// </summary>
        /// <param name="Value">value from SNMP/BER decode</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030019)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ParseValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Value, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string HexValue);
        /// <summary>
        /// Clear this MIB Item
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001A)]
        public virtual extern void Clear();
        /// <summary>
        /// Sync takes no arguments and returns nothing, so any outcome shows only as a change in
        /// this item's properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001C)]
        public virtual extern void Sync();
        /// <summary>
        /// Return the index of the given OID value (offset from parent)
        /// </summary>
        /// <param name="OID">OID to get the index of</param>
        /// <returns>offset of this oid from the parent</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001D)]
        public virtual extern int OIDIndex([In, Out, MarshalAs(UnmanagedType.BStr)] ref string OID);
        /// <summary>
        /// The value is passed by ref as a 32-bit int and the result returns as a BStr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnumString([In, Out] ref int Value);
        /// <summary>
        /// Return the readable string for this OID value if it is an enumeration
        /// </summary>
        /// <param name="Value">the value to convert</param>
        /// <param name="Default">Default value to use if no conversion happens</param>
        /// <returns>converted value</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001F)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnumName([In, Out] ref int Value, [In, Out, Optional, DefaultParameterValue("unknown"), MarshalAs(UnmanagedType.BStr)] ref string Default);
        /// <summary>
        /// Return the readable string for this OID value if it is an enumeration 'hot' single word values
        /// </summary>
        /// <param name="Value">the value to convert</param>
        /// <param name="Default">Default value to use if no conversion happens</param>
        /// <returns>converted value</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030020)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnumWords([In, Out] ref int Value, [In, Out, Optional, DefaultParameterValue("Unknown"), MarshalAs(UnmanagedType.BStr)] ref string Default);
        /// <summary>
        /// Return list of all possible values for this OID as defined in its MIB
        /// </summary>
        /// <returns>a text list of values</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030022)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EnumList();

    }

    /// <summary>
    /// The numbers are fixed by the COM type library, so a member must not be renumbered or
    /// reordered without changing the library too.
    /// </summary>
    [Guid("7fa4be6e-6c13-42b1-b54f-9ba0031025b1")]
    public enum OID_ACCESS
    {
        /// <summary>
        /// Zero is the default for an unset enum value, so it stands for an unknown access level.
        /// </summary>
        ACCESS_UNKNOWN = 0,
        /// <summary>
        /// Read only.
        /// </summary>
        ACCESS_RO = 1,
        /// <summary>
        /// Read and write.
        /// </summary>
        ACCESS_RW = 2,
        /// <summary>
        /// Write only.
        /// </summary>
        ACCESS_WO = 3,
        /// <summary>
        /// Not accessible.
        /// </summary>
        ACCESS_NA = 4
    }

    /// <summary>
    /// Values are fixed by the COM type library; keep the numbering as it is.
    /// </summary>
    [Guid("250b2292-13a9-4563-ac1d-439dcf81a00e")]
    public enum OID_STATUS
    {
        /// <summary>
        /// Zero is the default for an unset value and stands for an unknown status.
        /// </summary>
        STATUS_UNKNOWN = 0,
        /// <summary>
        /// Mandatory status.
        /// </summary>
        STATUS_MANDATORY = 1,
        /// <summary>
        /// Optional status.
        /// </summary>
        STATUS_OPTIONAL = 2,
        /// <summary>
        /// Obsolete status.
        /// </summary>
        STATUS_OBSOLETE = 3,
        /// <summary>
        /// Deprecated status.
        /// </summary>
        STATUS_DEPRECATED = 4,
        /// <summary>
        /// Current status.
        /// </summary>
        STATUS_CURRENT = 5
    }

    /// <summary>
    /// The class also sources events through __Settings, so a client can subscribe to change
    /// notices as well as read and write the stored values.
    /// </summary>
    [ComImport, ComSourceInterfaces(typeof(__Settings)), Guid("7ab8971e-bce4-441d-a2a8-4906584761fd"), ClassInterface(ClassInterfaceType.None)]
    public class SettingsClass : _Settings, Settings, __Settings_Event
    {

        /// <summary>
        /// The timeout is in milliseconds as a 32-bit int; for example, the stated default 1500
        /// means 1.5 seconds per attempt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030004)]
        public virtual extern int get_SNMPTimeout();
        /// <summary>
        /// Number of MS to wait for a SNMP response from a device via WinSNMP (default 1500ms)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030004)]
        public virtual extern void set_SNMPTimeout([In, Out] ref int p0);
        /// <summary>
        /// Number of allowed SNMP Retries per request (default 0)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030003)]
        public virtual extern short get_SNMPRetries();
        /// <summary>
        /// Retries are a 16-bit short; with the stated default of 0, a request is sent once and
        /// never repeated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030003)]
        public virtual extern void set_SNMPRetries([In, Out] ref short p0);
        /// <summary>
        /// Get half of the GetBulk size, a 16-bit short with a stated default of 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        public virtual extern short get_SNMPV2RequestSize();
        /// <summary>
        /// Packet size of a SNMPv2 Getbulk Request (default 5)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        public virtual extern void set_SNMPV2RequestSize([In, Out] ref short p0);
        /// <summary>
        /// Force system to always use SNMPv1 even if target supports SNMPv2
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030001)]
        public virtual extern bool get_DisableSNMPV2();
        /// <summary>
        /// Force system to always use SNMPv1 even if target supports SNMPv2
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030001)]
        public virtual extern void set_DisableSNMPV2([In, Out] ref bool p0);
        /// <summary>
        /// ICMPData is the get half of DispId 0x68030000.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ICMPData();
        /// <summary>
        /// Raw data to use with ICMP (Ping) if null default '12345678901234567890123456789012'
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030000)]
        public virtual extern void set_ICMPData([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// When Default is omitted, an empty string is passed, so a missing option returns ""
        /// unless the caller supplies another default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object RetrieveOption([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.Struct)] ref object Default);
        /// <summary>
        /// Both Name and Value are passed by ref; Value goes as a VARIANT, so any COM-compatible
        /// type can be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        public virtual extern void SaveOption([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Value);
        /// <summary>
        /// Force reload all options from registry
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        public virtual extern void Refresh();
        public virtual extern void add_Changed(__Settings_ChangedEventHandler handler);
        public virtual extern void remove_Changed(__Settings_ChangedEventHandler handler);
    }

}
