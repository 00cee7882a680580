/*
 * Routes calls arriving on the inventory engine, settings, spec list, active node and status
 * interfaces to .NET delegates. Each sink class implements one interface and keeps one public
 * delegate field per event method. Each event method checks its field and, when it is set, invokes
 * it with the same arguments, so changes a handler makes to by-ref parameters reach the caller.
 * Constructors are internal, so only this assembly creates sinks; the delegate fields and
 * m_dwCookie are public and start null and zero, ready to be assigned after construction. Two
 * classes declare no event methods and carry only the cookie.
 */
using ADOX;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SydaLia {
    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so COM clients see the
    /// sink only through the interface it implements; FHidden marks the type as hidden in the type
    /// library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __InventoryEngine_SinkHelper : __InventoryEngine {
        // Methods
        internal __InventoryEngine_SinkHelper() {
            // Sets the cookie to zero and every handler to null, the values the fields would take
            // by default anyway; a sink with no handlers assigned ignores each event.
            this.m_dwCookie = 0;
            this.m_InventoryStartedDelegate = null;
            this.m_InventoryCanceledDelegate = null;
            this.m_InventoryCompleteDelegate = null;
            this.m_InventoryCompleteFailedDelegate = null;
        }

        public void InventoryCanceled() {
            // A missing handler turns the event into a no-op instead of a call on a null delegate.
            if (this.m_InventoryCanceledDelegate != null) {
                this.m_InventoryCanceledDelegate();
            }
        }

        public void InventoryComplete() {
            if (this.m_InventoryCompleteDelegate != null) {
                this.m_InventoryCompleteDelegate();
            }
        }

        public void InventoryCompleteFailed() {
            if (this.m_InventoryCompleteFailedDelegate != null) {
                this.m_InventoryCompleteFailedDelegate();
            }
        }

        public void InventoryStarted() {
            if (this.m_InventoryStartedDelegate != null) {
                this.m_InventoryStartedDelegate();
            }
        }

        // Fields
        public __InventoryEngine_InventoryCanceledEventHandler m_InventoryCanceledDelegate;
        /// <summary>
        /// One field per interface event; assigning a delegate here is what routes that event, and
        /// adding several handlers with += leaves one combined delegate in the field.
        /// </summary>
        public __InventoryEngine_InventoryCompleteEventHandler m_InventoryCompleteDelegate;
        public __InventoryEngine_InventoryCompleteFailedEventHandler m_InventoryCompleteFailedDelegate;
        public __InventoryEngine_InventoryStartedEventHandler m_InventoryStartedDelegate;
        /// <summary>
        /// Zero until set from outside; no method in this class reads or writes it afterwards.
        /// </summary>
        public int m_dwCookie;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __InventorySettings_SinkHelper : __InventorySettings {
        // Methods
        internal __InventorySettings_SinkHelper() {
            this.m_dwCookie = 0;
            // With no handler assigned, Changed returns and leaves name and value as the caller
            // passed them.
            this.m_ChangedDelegate = null;
        }

        /// <summary>
        /// Both arguments are passed by ref, so a handler can replace name or value before control
        /// returns to the caller.
        /// </summary>
        public void Changed(ref string name, ref object value) {
            if (this.m_ChangedDelegate != null) {
                this.m_ChangedDelegate(ref name, ref value);
            }
        }

        // Fields
        public __InventorySettings_ChangedEventHandler m_ChangedDelegate;
        public int m_dwCookie;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __SpecList_SinkHelper : __SpecList {
        // Methods
        internal __SpecList_SinkHelper() {
            // The interface brings no event methods here, so this sink holds only the cookie.
            this.m_dwCookie = 0;
        }

        // Fields
        public int m_dwCookie;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ActiveNodes_SinkHelper : __ActiveNodes {
        // Methods
        internal __ActiveNodes_SinkHelper() {
            // All five handlers start null, so each event method does nothing until its field is
            // assigned.
            this.m_dwCookie = 0;
            this.m_InventoryStartedDelegate = null;
            this.m_InventoryCanceledDelegate = null;
            this.m_InventoryStatusDelegate = null;
            this.m_InventoryFailedDelegate = null;
            this.m_InventoryCompleteDelegate = null;
        }

        public void InventoryCanceled(ref InventoryNode node) {
            // The node is forwarded by ref, so a handler may put a different node in place for the
            // caller.
            if (this.m_InventoryCanceledDelegate != null) {
                this.m_InventoryCanceledDelegate(ref node);
            }
        }

        public void InventoryComplete(ref InventoryNode node) {
            if (this.m_InventoryCompleteDelegate != null) {
                this.m_InventoryCompleteDelegate(ref node);
            }
        }

        /// <summary>
        /// The error string comes with the failure. It is passed by ref like the node, so the handler
        /// can overwrite either one.
        /// </summary>
        public void InventoryFailed(ref InventoryNode node, ref string error) {
            if (this.m_InventoryFailedDelegate != null) {
                this.m_InventoryFailedDelegate(ref node, ref error);
            }
        }

        public void InventoryStarted(ref InventoryNode node) {
            if (this.m_InventoryStartedDelegate != null) {
                this.m_InventoryStartedDelegate(ref node);
            }
        }

        /// <summary>
        /// The percent is passed by ref with the node, so a handler can change the value the caller
        /// sees.
        /// </summary>
        public void InventoryStatus(ref InventoryNode node, ref short percent) {
            if (this.m_InventoryStatusDelegate != null) {
                this.m_InventoryStatusDelegate(ref node, ref percent);
            }
        }

        // Fields
        public __ActiveNodes_InventoryCanceledEventHandler m_InventoryCanceledDelegate;
        public __ActiveNodes_InventoryCompleteEventHandler m_InventoryCompleteDelegate;
        public __ActiveNodes_InventoryFailedEventHandler m_InventoryFailedDelegate;
        public __ActiveNodes_InventoryStartedEventHandler m_InventoryStartedDelegate;
        public __ActiveNodes_InventoryStatusEventHandler m_InventoryStatusDelegate;
        /// <summary>
        /// As in the other sinks, this is set to zero on construction and not touched again within
        /// this class.
        /// </summary>
        public int m_dwCookie;
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __InventoryStatus_SinkHelper : __InventoryStatus {
        // Methods
        internal __InventoryStatus_SinkHelper() {
            // Same shape as the spec list sink: no event methods, only a cookie initialised to
            // zero.
            this.m_dwCookie = 0;
        }

        // Fields
        public int m_dwCookie;
    }
}
