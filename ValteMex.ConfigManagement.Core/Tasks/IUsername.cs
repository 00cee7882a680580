/*
 * Declares a write-only username setter for late-bound COM callers through IDispatch; nothing can
 * read it back here.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace ValteMex.ConfigManagement.Core.Tasks
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3B34BE45-2D8D-471a-8114-1A486E3CCC00")]
    public interface IUsername
    {
        /// <summary>
        /// Username on the given host
        /// </summary>
        string Username { set; }
    }
}
