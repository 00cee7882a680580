/*
 * Connects .NET delegates to the COM events of the __InventoryEngine_Event interface by the
 * connection-point protocol. The constructor keeps the container. The first add on any of the four
 * events runs Init to find the connection point and create the helper list. Each add advises a new
 * __InventoryEngine_SinkHelper holding one delegate and its cookie. Each remove unadvises the
 * first matching helper and, when it was the last, releases the connection point. Both mutable
 * fields are shared by all accessors, and every accessor locks on the instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SydaLia
{
    /// <summary>
    /// Keeps a separate COM connection for each handler, all tracked in one list.
    /// </summary>
    internal sealed class __InventoryEngine_EventProvider : __InventoryEngine_Event, IDisposable
    {
        /// <summary>
        /// The only source of the connection point; it is read solely by Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Live sink helpers of all four events together. It is null until the first add and again
        /// after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value tells the add accessors to call Init before advising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface and starts an empty helper list. The
        /// add accessors call it only while no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This id must match an event interface the container exposes for the lookup to
            // succeed.
            Guid riid = new Guid(new byte[16] { 167, 133, 211, 80, 115, 167, 190, 68, 190, 225, 117, 95, 137, 70, 70, 136 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event __InventoryEngine_InventoryStartedEventHandler InventoryStarted
        {
            add
            {
                // Locking the instance serializes changes to the shared list and connection point
                // across all four events. The finally unlocks even when Advise throws.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    // Each add gets its own helper, so a delegate added twice is advised twice.
                    __InventoryEngine_SinkHelper sinkHelper = new __InventoryEngine_SinkHelper();
                    int pdwCookie = 0;
                    // The cookie from Advise identifies this helper's connection for the later
                    // Unadvise. A throw here leaves the helper out of the list.
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // Only the InventoryStarted delegate field is filled, which is what the remove
                    // scan matches on.
                    sinkHelper.m_InventoryStartedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // Null list: nothing was ever added, or the last handler was already removed.
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    // The size before removal, later compared with 1 to detect the last helper.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index >= count)
                        return;
                    // Finds the first helper whose m_InventoryStartedDelegate is non-null and
                    // equals value. If none matches, the accessor returns without changes.
                    while (!(((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryStartedDelegate != null && ((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryStartedDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __InventoryEngine_SinkHelper sinkHelper = (__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index];
                    // The helper is dropped from the list before the connection is closed with its
                    // cookie.
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // For example, with two helpers left, count is 2, so this returns and the
                    // connection point stays. With one left, count is 1 and the code below
                    // releases it.
                    if (count != 1)
                        return;
                    // Releases the connection point wrapper and clears both fields, so a later add
                    // reconnects through Init.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the same add/remove pattern, keyed on m_InventoryCanceledDelegate.
        /// </summary>
        public event __InventoryEngine_InventoryCanceledEventHandler InventoryCanceled
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __InventoryEngine_SinkHelper sinkHelper = new __InventoryEngine_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_InventoryCanceledDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index >= count)
                        return;
                    // Matches only on the InventoryCanceled delegate field, so helpers where it is
                    // null are skipped.
                    while (!(((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCanceledDelegate != null && ((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCanceledDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __InventoryEngine_SinkHelper sinkHelper = (__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (count != 1)
                        return;
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern, keyed on m_InventoryCompleteDelegate.
        /// </summary>
        public event __InventoryEngine_InventoryCompleteEventHandler InventoryComplete
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __InventoryEngine_SinkHelper sinkHelper = new __InventoryEngine_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_InventoryCompleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index >= count)
                        return;
                    while (!(((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCompleteDelegate != null && ((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCompleteDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __InventoryEngine_SinkHelper sinkHelper = (__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Teardown depends on the total helper count across events, not on the
                    // InventoryComplete handlers alone.
                    if (count != 1)
                        return;
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern, keyed on m_InventoryCompleteFailedDelegate.
        /// </summary>
        public event __InventoryEngine_InventoryCompleteFailedEventHandler InventoryCompleteFailed
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __InventoryEngine_SinkHelper sinkHelper = new __InventoryEngine_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_InventoryCompleteFailedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index >= count)
                        return;
                    // Only the first equal delegate is removed; a duplicate added earlier or later
                    // keeps its own connection.
                    while (!(((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCompleteFailedDelegate != null && ((__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCompleteFailedDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __InventoryEngine_SinkHelper sinkHelper = (__InventoryEngine_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (count != 1)
                        return;
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// An object that is not a connection-point container is rejected here with
        /// InvalidCastException. Connecting waits for the first add.
        /// </summary>
        public __InventoryEngine_EventProvider(object container) => this.m_ConnectionPointContainer = (IConnectionPointContainer)container;

        /// <summary>
        /// Runs finalization immediately, then suppresses it so the runtime does not repeat it.
        /// </summary>
        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches to the override of this
            // instance's runtime type.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
