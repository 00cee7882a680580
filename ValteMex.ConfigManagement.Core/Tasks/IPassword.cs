/*
 * Declares a write-only password setter for late-bound COM callers through IDispatch; nothing can
 * read it back here.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace ValteMex.ConfigManagement.Core.Tasks
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("C0169A9D-6032-4fbd-94F9-692B125C9840")]
    public interface IPassword
    {
        /// <summary>
        /// Password for given host
        /// </summary>
        string Password { set; }
    }
}
