namespace AxICMPV50Lib
{
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the ICMP ActiveX control (the CLSID of ICMPV50Lib.ICMPClass) and relays its events.
    /// </summary>
    [AxHost.Clsid("{0d63eb64-c7b1-4425-afaf-2064651926c2}")]
    public class AxICMP : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; CreateSink needs it to connect the events.
        /// </summary>
        private ICMPV50Lib._DICMPv50 ocx;

        private AxICMPEventMulticaster eventMulticaster;

        private AxHost.ConnectionPointCookie cookie;

        public AxICMP() : base("0d63eb64-c7b1-4425-afaf-2064651926c2")
        {
        }

        public event _DICMPv50Events_EchoReplyEventHandler EchoReply;

        public event _DICMPv50Events_OverFlowEventHandler OverFlow;

        /// <summary>
        /// Connects the control's _DICMPv50Events to the multicaster built on this host. Any
        /// failure is swallowed, and EchoReply and OverFlow then never fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxICMPEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ICMPV50Lib._DICMPv50Events));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // cookie is still null if CreateSink failed; the exception this raises is
                // swallowed too.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the control does not implement _DICMPv50, the cast throws and ocx stays null.
                this.ocx = ((ICMPV50Lib._DICMPv50)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs the handlers on the calling thread; with none subscribed, the event is dropped.
        /// </summary>
        internal void RaiseOnEchoReply(object sender, _DICMPv50Events_EchoReplyEvent e)
        {
            if (this.EchoReply != null)
            {
                this.EchoReply(sender, e);
            }
        }

        internal void RaiseOnOverFlow(object sender, _DICMPv50Events_OverFlowEvent e)
        {
            if (this.OverFlow != null)
            {
                this.OverFlow(sender, e);
            }
        }
    }

    public delegate void _DICMPv50Events_EchoReplyEventHandler(object sender, _DICMPv50Events_EchoReplyEvent e);

    public class _DICMPv50Events_EchoReplyEvent
    {
        public string address;

        public int responseTime;

        public int err;

        public string nodeID;

        public _DICMPv50Events_EchoReplyEvent(string address, int responseTime, int err, string nodeID)
        {
            this.address = address;
            this.responseTime = responseTime;
            this.err = err;
            this.nodeID = nodeID;
        }
    }

    public delegate void _DICMPv50Events_OverFlowEventHandler(object sender, _DICMPv50Events_OverFlowEvent e);

    public class _DICMPv50Events_OverFlowEvent
    {
        public short max;

        public _DICMPv50Events_OverFlowEvent(short max)
        {
            this.max = max;
        }
    }
}
