/*
 * Forwards the COM event interface's echo-reply and overflow callbacks to the owning AxICMP
 * wrapper. Each callback packs its arguments into an event object and calls the parent's matching
 * Raise method.
 */
namespace AxICMPV50Lib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public class AxICMPEventMulticaster : ICMPV50Lib._DICMPv50Events
    {
        private AxICMP parent;

        public AxICMPEventMulticaster(AxICMP parent)
        {
            this.parent = parent;
        }

        public virtual void EchoReply(string address, int responseTime, int err, string nodeID)
        {
            _DICMPv50Events_EchoReplyEvent e = new _DICMPv50Events_EchoReplyEvent(address, responseTime, err, nodeID);
            // The sender passed is the parent, not this multicaster, so handlers see the wrapper
            // as the event source.
            this.parent.RaiseOnEchoReply(this.parent, e);
        }

        public virtual void OverFlow(short max)
        {
            _DICMPv50Events_OverFlowEvent e = new _DICMPv50Events_OverFlowEvent(max);
            this.parent.RaiseOnOverFlow(this.parent, e);
        }
    }
}
