/*
 * Lets managed code subscribe and unsubscribe delegates for two events, EchoReply and OverFlow,
 * raised by a COM object. The constructor stores the COM object as a connection point container.
 * The first add call runs Init, which finds the connection point and creates an empty helper list.
 * Each add wraps the handler in a new sink helper, registers it with Advise and keeps the returned
 * cookie. Each remove finds the matching helper and calls Unadvise with its cookie. Removing the
 * last helper releases the connection point, so the next add connects again.
 */
namespace ICMPV50Lib
{


    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]

    internal sealed partial class _DICMPv50Events_EventProvider : _DICMPv50Events_Event, global::System.IDisposable
    {

        /// <summary>
        /// Set only by the constructor and used only by Init to find the connection point.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper for each subscribed handler of either event. It is null until the
        /// first add, and null again after the last helper is removed.
        /// </summary>
        global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value here means "not connected". Adders call Init when it is null, and removers
        /// set it back to null after releasing it.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;



        /// <summary>
        /// Must run before Advise is called. It finds the connection point for the event interface
        /// given by the GUID bytes and starts a new, empty helper list.
        /// </summary>
        private void Init()
        {

            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint

            pICP = default(global::System.Runtime.InteropServices.ComTypes.IConnectionPoint);

            global::System.Guid

            _DICMPv50Events_GUID = new global::System.Guid

            (new byte[] { 0x63, 0xEB, 0x63, 0xD, 0xB1, 0xC7, 0x25, 0x44, 0xAF, 0xAF, 0x20, 0x64, 0x65, 0x19, 0x26, 0xC2 });

            m_ConnectionPointContainer.FindConnectionPoint(ref

            _DICMPv50Events_GUID, out

            pICP);

            m_ConnectionPoint = pICP;

            m_aEventSinkHelpers = new global::System.Collections.ArrayList

            ();

        }



        public void add_EchoReply(_DICMPv50Events_EchoReplyEventHandler

        handler)
        {

            // Locking on this instance means every add and remove call runs one at a time, so the
            // list and the connection point are never changed by two threads at once.
            global::System.Threading.Monitor.Enter(this);


            try
            {

                if ((m_ConnectionPoint == null))
                {

                    Init();

                }


                _DICMPv50Events_SinkHelper

                helper = new _DICMPv50Events_SinkHelper();

                int

                pdwCookie = new int();

                // The cookie returned here is the only way to detach this sink later, so it is
                // stored on the helper.
                m_ConnectionPoint.Advise(helper, out

                pdwCookie);

                helper.m_dwCookie = pdwCookie;

                // Each helper holds only one delegate. A handler added twice therefore gets two
                // helpers and two cookies.
                helper.m_EchoReplyDelegate = handler;

                m_aEventSinkHelpers.Add(helper);

            }

            finally
            {

                global::System.Threading.Monitor.Exit(this);

            }

        }



        public void remove_EchoReply(_DICMPv50Events_EchoReplyEventHandler

        handler)
        {

            global::System.Threading.Monitor.Enter(this);


            try
            {

                // A null list means nothing is subscribed, so removing a handler then does
                // nothing.
                if ((m_aEventSinkHelpers != null))
                {

                    int

                    cnt = m_aEventSinkHelpers.Count;

                    int

                    index = 0;

                    if ((0 < cnt))
                    {

                        do
                        {

                            _DICMPv50Events_SinkHelper

                            helper = ((_DICMPv50Events_SinkHelper)(m_aEventSinkHelpers[index]));

                            // Delegates are compared with Equals. Only the first match is removed
                            // before the loop breaks, and a handler with no match changes nothing.
                            if (((helper.m_EchoReplyDelegate != null) && helper.m_EchoReplyDelegate.Equals(handler)))
                            {

                                m_aEventSinkHelpers.RemoveAt(index);

                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                // cnt was read before RemoveAt. With cnt 3, two helpers remain and
                                // the connection point is kept. With cnt 1, the list is now empty,
                                // so the connection point is released and both fields are cleared.
                                if ((cnt <= 1))
                                {

                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;

                                    m_aEventSinkHelpers = null;

                                }


                                break;

                            }


                            index = (index + 1);
                        }
                        while ((index < cnt));

                    }

                }

            }

            finally
            {

                global::System.Threading.Monitor.Exit(this);

            }

        }



        /// <summary>
        /// Helpers for this event share the same list and connection point as the EchoReply
        /// helpers. Only the delegate slot they fill is different.
        /// </summary>
        public void add_OverFlow(_DICMPv50Events_OverFlowEventHandler

        handler)
        {

            global::System.Threading.Monitor.Enter(this);


            try
            {

                if ((m_ConnectionPoint == null))
                {

                    Init();

                }


                _DICMPv50Events_SinkHelper

                helper = new _DICMPv50Events_SinkHelper();

                int

                pdwCookie = new int();

                m_ConnectionPoint.Advise(helper, out

                pdwCookie);

                helper.m_dwCookie = pdwCookie;

                helper.m_OverFlowDelegate = handler;

                m_aEventSinkHelpers.Add(helper);

            }

            finally
            {

                global::System.Threading.Monitor.Exit(this);

            }

        }



        public void remove_OverFlow(_DICMPv50Events_OverFlowEventHandler

        handler)
        {

            global::System.Threading.Monitor.Enter(this);


            try
            {

                if ((m_aEventSinkHelpers != null))
                {

                    int

                    cnt = m_aEventSinkHelpers.Count;

                    int

                    index = 0;

                    if ((0 < cnt))
                    {

                        do
                        {

                            _DICMPv50Events_SinkHelper

                            helper = ((_DICMPv50Events_SinkHelper)(m_aEventSinkHelpers[index]));

                            // Helpers that hold only an echo-reply delegate fail this test and are
                            // skipped, even though they are in the same list.
                            if (((helper.m_OverFlowDelegate != null) && helper.m_OverFlowDelegate.Equals(handler)))
                            {

                                m_aEventSinkHelpers.RemoveAt(index);

                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if ((cnt <= 1))
                                {

                                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                                    m_ConnectionPoint = null;

                                    m_aEventSinkHelpers = null;

                                }


                                break;

                            }


                            index = (index + 1);
                        }
                        while ((index < cnt));

                    }

                }

            }

            finally
            {

                global::System.Threading.Monitor.Exit(this);

            }

        }



        public _DICMPv50Events_EventProvider(object container)
        {

            // Casting a COM object to an interface it does not support throws
            // InvalidCastException.
            m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            )(container));

        }

        public void Dispose()
        {
            // Uses reflection to find Object.Finalize and call it on this instance.
            // SuppressFinalize then stops the garbage collector from running the finalizer again.
            typeof(object).GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this); 
        }
    }
}
