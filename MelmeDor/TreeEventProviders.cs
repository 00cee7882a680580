/*
 * Connects .NET event subscriptions to COM connection points for two tree components, with one
 * provider class per component. Each provider wraps an IConnectionPointContainer and finds its
 * connection point only when the first handler is added. Every added handler gets its own sink
 * helper, which is registered with Advise, and the cookie that comes back is stored on that sink.
 * Removing a handler unadvises its sink, and removing the last sink releases the connection point
 * so the next add starts over. All add and remove calls on one provider are serialized by locking
 * the provider instance.
 */
namespace MelmeDor 
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event provider for the __MIBXTree_Event interface; its state is the container, the list of
    /// live sinks and the connection point, and the connection point and the list are either both
    /// set (after Init) or both null.
    /// </summary>
    internal sealed class __MIBXTree_EventProvider : __MIBXTree_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used only by Init; it is kept so the connection point
        /// can be looked up again after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers that are currently advised, one per added handler, in the order they were
        /// added; null before the first add and after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Cached connection point; null means not yet looked up or already released, and add
        /// methods test this field to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point and creates an empty sink list; called only from add
        /// methods while the lock is held and the connection point is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // Interface ID of the outgoing event interface whose connection point is requested
            // from the container.
            System.Guid riid = new System.Guid(0x71DDA2DD, 0x12CF, 0x4ABC, 0xB3, 0xF1, 0x6D, 0x3A, 0xF5, 0xFC, 0x6A, 0xD0);
            // If the container throws here, neither field is assigned, so the next add will try
            // Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            m_ConnectionPoint = pCP;
            // A new list replaces any old one, which is fine because the list is null whenever the
            // connection point is null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler: each call, even with a delegate already added, creates and
        /// advises a separate sink, so adding the same delegate twice gives two COM subscriptions.
        /// </summary>
        public void add_OIDDoubleClick(__MIBXTree_OIDDoubleClickEventHandler theDelegate)
        {
            // Locks the provider itself, so Init, Advise and the list update run as one step with
            // respect to every other add and remove on this instance.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // The sink is the object the COM source calls back on; only the OIDDoubleClick
                // delegate is set on it, so it is a different sink from those created for other
                // events.
                __MIBXTree_SinkHelper aSink = new __MIBXTree_SinkHelper();
                System.Int32 dwCookie = 0;
                // Advise runs before the sink is stored; if it throws, the list is unchanged and
                // the finally block still releases the lock.
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                // The cookie is kept on the sink because Unadvise later needs it to end exactly
                // this subscription.
                aSink.m_dwCookie = dwCookie;
                aSink.m_OIDDoubleClickDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one handler by finding the first sink whose OIDDoubleClick delegate equals
        /// the given delegate; if nothing matches, or nothing was ever added, no state changes.
        /// </summary>
        public void remove_OIDDoubleClick(__MIBXTree_OIDDoubleClickEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no sinks are advised, either because no add has happened or
                // because the last sink was already removed and the connection point released.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal, so in the branch below it still holds
                    // the size the list had when the call started.
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __MIBXTree_SinkHelper aSink = (__MIBXTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        // Sinks created for other events have a null OIDDoubleClick delegate and
                        // are skipped; a delegate that was added as null is never matched here and
                        // so is never removed.
                        if ((aSink.m_OIDDoubleClickDelegate != null) && (aSink.m_OIDDoubleClickDelegate.Equals(theDelegate)))
                        {
                            // The sink leaves the list first, then Unadvise ends its COM
                            // subscription using the cookie saved when it was added.
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            // When the list held exactly one sink, for example a single MouseDown
                            // handler, removing it leaves nothing to advise. The connection point
                            // is then released and both fields are set to null, so a later add
                            // runs Init again.
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a delegate that was added twice
                            // needs two remove calls; stopping here also keeps the loop from
                            // reading the shortened list with the old count.
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OIDDoubleClick, but the new sink carries only the MouseDown delegate,
        /// and its Advise cookie is stored for the matching remove.
        /// </summary>
        public void add_MouseDown(__MIBXTree_MouseDownEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MIBXTree_SinkHelper aSink = new __MIBXTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_MouseDownDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose MouseDown delegate equals the argument, unadvises it, and
        /// releases the connection point if that sink was the only one in the list.
        /// </summary>
        public void remove_MouseDown(__MIBXTree_MouseDownEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __MIBXTree_SinkHelper aSink = (__MIBXTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_MouseDownDelegate != null) && (aSink.m_MouseDownDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SelectionChanged handler through a new advised sink, running Init first if
        /// the connection point is null.
        /// </summary>
        public void add_SelectionChanged(__MIBXTree_SelectionChangedEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MIBXTree_SinkHelper aSink = new __MIBXTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_SelectionChangedDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first SelectionChanged match; because all events share one list, removing
        /// the last sink of any event releases the connection point.
        /// </summary>
        public void remove_SelectionChanged(__MIBXTree_SelectionChangedEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __MIBXTree_SinkHelper aSink = (__MIBXTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_SelectionChangedDelegate != null) && (aSink.m_SelectionChangedDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a KeyPress handler by creating and advising a sink that holds only that
        /// delegate.
        /// </summary>
        public void add_KeyPress(__MIBXTree_KeyPressEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __MIBXTree_SinkHelper aSink = new __MIBXTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_KeyPressDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose KeyPress delegate matches, one sink per call, and leaves
        /// state unchanged when there is no match.
        /// </summary>
        public void remove_KeyPress(__MIBXTree_KeyPressEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __MIBXTree_SinkHelper aSink = (__MIBXTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_KeyPressDelegate != null) && (aSink.m_KeyPressDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container, and no COM call is made until the first add. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer.
        /// </summary>
        public __MIBXTree_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Invokes through reflection whatever non-public instance Finalize method GetMethod finds
        /// for this type, then suppresses finalization. It does not itself unadvise sinks or
        /// release the connection point; that only happens through the remove methods.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Event provider for the __SingleMIBTree_Event interface, with the same fields, lazy lookup,
    /// per-handler sinks and release-on-last-removal rules as the provider above, but with its own
    /// connection point and __SingleMIBTree_SinkHelper sinks.
    /// </summary>
    internal sealed class __SingleMIBTree_EventProvider : __SingleMIBTree_Event, System.IDisposable
    {
        /// <summary>
        /// Kept for the lifetime of the provider so Init can look up the connection point again
        /// after a full release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised sinks for all four events together; its being null goes together with
        /// m_ConnectionPoint being null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only when m_ConnectionPoint is null and the lock is held, and leaves both the
        /// connection point and a new empty list set.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // Interface ID of this component's outgoing event interface, used to find its
            // connection point.
            System.Guid riid = new System.Guid(0xCBACBE36, 0x5875, 0x42CD, 0x86, 0x7A, 0xCA, 0x9C, 0x0B, 0x8E, 0x31, 0x32);
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink, even for a delegate already added, and records it only
        /// after Advise succeeds.
        /// </summary>
        public void add_OIDDoubleClick(__SingleMIBTree_OIDDoubleClickEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __SingleMIBTree_SinkHelper aSink = new __SingleMIBTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_OIDDoubleClickDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first sink whose OIDDoubleClick delegate equals the argument, removes it from
        /// the list and unadvises it by its cookie.
        /// </summary>
        public void remove_OIDDoubleClick(__SingleMIBTree_OIDDoubleClickEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __SingleMIBTree_SinkHelper aSink = (__SingleMIBTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_OIDDoubleClickDelegate != null) && (aSink.m_OIDDoubleClickDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            // The count was taken before RemoveAt, so it equals 1 only when the
                            // removed sink was the last one of any event; for example, with one
                            // OIDDoubleClick and one KeyPress sink, removing either keeps the
                            // connection point.
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a MouseDown handler; the other three delegate fields on the new sink stay
        /// null, which keeps other remove methods from matching it.
        /// </summary>
        public void add_MouseDown(__SingleMIBTree_MouseDownEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __SingleMIBTree_SinkHelper aSink = new __SingleMIBTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_MouseDownDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one matching MouseDown sink per call and does nothing when the list is null or
        /// has no match.
        /// </summary>
        public void remove_MouseDown(__SingleMIBTree_MouseDownEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __SingleMIBTree_SinkHelper aSink = (__SingleMIBTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_MouseDownDelegate != null) && (aSink.m_MouseDownDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SelectionChanged handler with the same lock, lazy Init and Advise steps as
        /// the other add methods.
        /// </summary>
        public void add_SelectionChanged(__SingleMIBTree_SelectionChangedEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __SingleMIBTree_SinkHelper aSink = new __SingleMIBTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_SelectionChangedDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching SelectionChanged sink, and releases the connection point when
        /// the list held only that sink.
        /// </summary>
        public void remove_SelectionChanged(__SingleMIBTree_SelectionChangedEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __SingleMIBTree_SinkHelper aSink = (__SingleMIBTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_SelectionChangedDelegate != null) && (aSink.m_SelectionChangedDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a KeyPress handler; a failure in Init or Advise leaves the sink list
        /// unchanged.
        /// </summary>
        public void add_KeyPress(__SingleMIBTree_KeyPressEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                __SingleMIBTree_SinkHelper aSink = new __SingleMIBTree_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_KeyPressDelegate = theDelegate;
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching KeyPress sink and unadvises it; after a full release, a later
        /// add looks up the connection point again.
        /// </summary>
        public void remove_KeyPress(__SingleMIBTree_KeyPressEventHandler theDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nSinkCount = m_aEventSinkHelpers.Count;
                    int nSink = 0;
                    while (nSink < nSinkCount)
                    {
                        __SingleMIBTree_SinkHelper aSink = (__SingleMIBTree_SinkHelper)m_aEventSinkHelpers[nSink];
                        if ((aSink.m_KeyPressDelegate != null) && (aSink.m_KeyPressDelegate.Equals(theDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nSink);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                            if (nSinkCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; 
                        }

                        nSink++;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container after casting it to IConnectionPointContainer, which throws
        /// InvalidCastException if that interface is not supported.
        /// </summary>
        public __SingleMIBTree_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Same steps as the other provider's Dispose: a reflective Finalize call, then
        /// SuppressFinalize, with no unadvising of sinks here.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
