using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    /// <summary>
    /// class to execute task files logic
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D3A1D85B-2A7F-450e-94AA-56010555E7BA")]
    public interface _AdvancedTask
    {   

        /// <summary>
        /// Loads the script and stores in Item.ScriptString
        /// </summary>
        [DispId(1)]
        void LoadScript(String scriptString);

        /// <summary>
        /// Method to populate argument file into arraylist
        /// </summary>
        /// <param name="argKey">argument file name</param>
        /// <param name="argValue">parameter file value</param>
        void PopulateArguments(string argKey, string argValue);

        /// <summary>
        /// Method to clear all arguments
        /// </summary>
        void ClearAllArguments();
        /// <summary>
        /// method to execute script
        /// </summary>
        string ExecuteScript();
        /// <summary>
        /// ArrayList variable to hold arguments
        /// </summary>
        ArrayList argumentList { get; }
        /// <summary>
        /// Username on given host
        /// </summary>
        string Username { set; }
        /// <summary>
        /// Password on given host
        /// </summary>
        string Password { set; }
        
        /// <summary>
        /// Dynamic endpoint information
        /// </summary>
        string DynamicEndpoint { set; }
    }
}
