using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace ValteMex.ConfigManagement.Core.Tasks
{
    /// <summary>
    /// interface for storing dynamic endpoint info for CCM
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("5865FFE7-CB1D-4e55-9696-99635B8BC48B")]
    public interface IDynamicEndpoint
    {   
        /// <summary>
        /// dynamic endpoint details in xml
        /// </summary>
        string DynamicEndpoint { set; }
    }
}
