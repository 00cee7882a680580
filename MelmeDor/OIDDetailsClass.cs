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
    /// Method to display a debug form for an OID
    /// </summary>
    [ComImport, ComSourceInterfaces(typeof(__OIDDetails)), TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), Guid("ab310252-2400-40cc-acbc-f335e4cd5294")]
    public class OIDDetailsClass : _OIDDetails, OIDDetails, __OIDDetails_Event
    {
        /// <summary>
        /// Licensed is the get half of DispId 0x68030005.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030005)]
        public virtual extern bool get_Licensed();
        /// <summary>
        /// Was this object loaded under a valid liesence or demo version
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030005)]
        public virtual extern void set_Licensed([In, Out] ref bool p0);
        /// <summary>
        /// OID to view details for
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030004)]
        public virtual extern void set_OID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// OID to view details for
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OID();
        /// <summary>
        /// Title is the get half of DispId 0x68030000; it sets the caption of the debug window.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        /// <summary>
        /// Title of this window (For Customization)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030000)]
        public virtual extern void set_Title([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Refresh redraws the details for the OID currently set; set OID first for it to show the
        /// intended item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        public virtual extern void Refresh();
        /// <summary>
        /// Setup and Copy the Debug form to the Windows Clipboard
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        public virtual extern void CopyToClipboard();
        /// <summary>
        /// Print the Debug form to the default printer
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000C)]
        public virtual extern void PrintPopup_Click();
        /// <summary>
        /// Add a message to the Strings tab with the given settings
        /// </summary>
        /// <param name="Message">Message to Add</param>
        /// <param name="Color">Color for string</param>
        /// <param name="Bold">Use Bold Font</param>
        /// <param name="FontSize">size of font</param>
        /// <param name="Underline">use underline</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030011)]
        public virtual extern void AddMessage([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Message, [In, Out, Optional, DefaultParameterValue(0)] ref int Color, [In, Out, Optional, DefaultParameterValue(false)] ref bool Bold, [In, Out, Optional, DefaultParameterValue((short)8)] ref short FontSize, [In, Out, Optional, DefaultParameterValue(false)] ref bool Underline);
    }
}
