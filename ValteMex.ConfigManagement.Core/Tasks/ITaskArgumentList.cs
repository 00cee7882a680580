using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Antlr.Runtime;
using ValteMex.ConfigManagement.Core.Tasks.AST;


namespace ValteMex.ConfigManagement.Core.Tasks
{
    /// <summary>
    /// variable class to hold arguments values
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F621A989-77EA-4687-94E9-3C25116658EB")]
    public interface ITaskArgumentList
    {   
        /// <summary>
        /// Argument name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Argument type
        /// </summary>
        string Type { get; set; }
    }
}
