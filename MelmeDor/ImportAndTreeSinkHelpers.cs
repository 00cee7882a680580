/*
 * Three sealed classes receive events: each implements an interface of event methods, and each
 * method passes its arguments to a matching public delegate field if one is set, or does nothing
 * if it is null. Every parameter is passed by ref, so a handler can overwrite a message, an OID or
 * a key code, and the caller sees the new value. Instances can only be created inside this
 * assembly, and they start with every delegate null.
 */
namespace MelmeDor {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// FHidden hides the type in a type library, and ClassInterfaceType.None means COM clients see
    /// only the implemented interface, not a generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ImportMIBX_SinkHelper : __ImportMIBX {
        
        /// <summary>
        /// Public so the owner can attach handlers directly; a multicast delegate runs its handlers
        /// in order, and each one sees ref values changed by the one before.
        /// </summary>
        public __ImportMIBX_LogEventHandler m_LogDelegate;
        
        public __ImportMIBX_ErrorEventHandler m_ErrorDelegate;
        
        public __ImportMIBX_OIDEventHandler m_OIDDelegate;
        
        public int m_dwCookie;
        
        public void Log(ref string message) {
            if ((this.m_LogDelegate != null)) {
                this.m_LogDelegate(ref message);
                return;
            }
        }
        
        public void Error(ref string message) {
            if ((this.m_ErrorDelegate != null)) {
                this.m_ErrorDelegate(ref message);
                return;
            }
        }
        
        /// <summary>
        /// The flag is passed by ref, so a handler can set it and the caller gets the new value;
        /// with no handler it stays as passed.
        /// </summary>
        public void OID(ref string name, ref string value, ref bool flag) {
            if ((this.m_OIDDelegate != null)) {
                this.m_OIDDelegate(ref name, ref value, ref flag);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can create the helper; every event is ignored until a
        /// delegate is assigned.
        /// </summary>
        internal __ImportMIBX_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_LogDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_OIDDelegate = null;
        }
    }
    
    /// <summary>
    /// Same pattern for tree events; the OID arrives by ref, so a handler can replace the reference
    /// the caller holds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __MIBTree_SinkHelper : __MIBTree {
        
        public __MIBTree_OIDDoubleClickEventHandler m_OIDDoubleClickDelegate;
        
        public __MIBTree_MouseDownEventHandler m_MouseDownDelegate;
        
        public __MIBTree_SelectionChangedEventHandler m_SelectionChangedDelegate;
        
        public __MIBTree_KeyPressEventHandler m_KeyPressDelegate;
        
        public int m_dwCookie;
        
        public void OIDDoubleClick(ref OID oid) {
            if ((this.m_OIDDoubleClickDelegate != null)) {
                this.m_OIDDoubleClickDelegate(ref oid);
                return;
            }
        }
        
        public void MouseDown(ref short button, ref short shift, ref float x, ref float y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(ref button, ref shift, ref x, ref y);
                return;
            }
        }
        
        public void SelectionChanged(ref OID oid) {
            if ((this.m_SelectionChangedDelegate != null)) {
                this.m_SelectionChangedDelegate(ref oid);
                return;
            }
        }
        
        /// <summary>
        /// A handler can rewrite keyAscii, for example setting it to 0, and that value goes back to
        /// whoever raised the key press.
        /// </summary>
        public void KeyPress(ref short keyAscii) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref keyAscii);
                return;
            }
        }
        
        internal __MIBTree_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OIDDoubleClickDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_SelectionChangedDelegate = null;
            this.m_KeyPressDelegate = null;
        }
    }
    
    /// <summary>
    /// Matches the tree helper above event for event and differs only in its interface and delegate
    /// types.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __MIBXTree_SinkHelper : __MIBXTree {
        
        public __MIBXTree_OIDDoubleClickEventHandler m_OIDDoubleClickDelegate;
        
        public __MIBXTree_MouseDownEventHandler m_MouseDownDelegate;
        
        public __MIBXTree_SelectionChangedEventHandler m_SelectionChangedDelegate;
        
        public __MIBXTree_KeyPressEventHandler m_KeyPressDelegate;
        
        public int m_dwCookie;
        
        public void OIDDoubleClick(ref OID oid) {
            if ((this.m_OIDDoubleClickDelegate != null)) {
                this.m_OIDDoubleClickDelegate(ref oid);
                return;
            }
        }
        
        public void MouseDown(ref short button, ref short shift, ref float x, ref float y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(ref button, ref shift, ref x, ref y);
                return;
            }
        }
        
        public void SelectionChanged(ref OID oid) {
            if ((this.m_SelectionChangedDelegate != null)) {
                this.m_SelectionChangedDelegate(ref oid);
                return;
            }
        }
        
        public void KeyPress(ref short keyAscii) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref keyAscii);
                return;
            }
        }
        
        /// <summary>
        /// Starts with the cookie at zero and all four delegates unset, so each event does nothing
        /// until a delegate is assigned.
        /// </summary>
        internal __MIBXTree_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OIDDoubleClickDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_SelectionChangedDelegate = null;
            this.m_KeyPressDelegate = null;
        }
    }
}
