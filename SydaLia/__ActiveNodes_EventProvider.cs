/*
 * Connects .NET delegates to the COM events of the __ActiveNodes_Event interface through the
 * standard connection-point protocol. The constructor stores the COM object's connection-point
 * container. The first handler added to any of the five events calls Init, which finds the
 * connection point and starts a list of sink helpers. Each add creates one
 * __ActiveNodes_SinkHelper carrying that handler's delegate, registers it with Advise and keeps
 * the returned cookie. Each remove finds the matching helper and calls Unadvise; when that helper
 * was the last one, it releases the connection point so the next add reconnects. All accessors
 * share the two mutable fields and lock on the instance.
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
    /// Holds one COM connection for each registered handler, not one for each event, so the
    /// connection's lifetime follows the total number of handlers.
    /// </summary>
    internal sealed class __ActiveNodes_EventProvider : 
      __ActiveNodes_Event,
      IDisposable
    {
        /// <summary>
        /// Set only by the constructor and read only by Init. If the constructor was given null,
        /// the first add fails with a NullReferenceException inside Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every live sink helper for all five events, in the order added. It is null before the
        /// first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: the add accessors test it to decide whether Init must run, and
        /// the remove that empties the list resets it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and replaces the helper list with
        /// an empty one. It is called only from the add accessors, while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The interface id of the event interface. It has to match one the container exposes
            // for FindConnectionPoint to return a connection point.
            Guid riid = new Guid(new byte[16] { 12, 19, 127, 8, 19, 252, 19, 64, 157, 152, 66, 45, 20, 73, 167, 241 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // The remove accessors clear the connection point and the list together, so when Init
            // runs again the list it replaces holds no live helper.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adding a handler opens a new COM connection for it. Removing it closes that connection
        /// and, if none remain, drops the connection point.
        /// </summary>
        public event __ActiveNodes_InventoryStartedEventHandler InventoryStarted
        {
            add
            {
                // The instance itself is the lock, so adds and removes on all five events run one
                // at a time. The finally releases the lock even when Init or Advise throws.
                Monitor.Enter(this);
                try
                {
                    // This is the first handler, or the first one since everything was removed, so
                    // the provider connects before advising.
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    // A new helper is created on every call, so adding the same delegate twice
                    // opens two connections and needs two removes.
                    __ActiveNodes_SinkHelper sinkHelper = new __ActiveNodes_SinkHelper();
                    int pdwCookie = 0;
                    // Registers the helper as a sink on the COM object. The cookie it returns is
                    // what Unadvise needs later. If Advise throws, the helper never reaches the
                    // list.
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // Only this event's delegate field is set here; the remove scan below tells
                    // helpers apart by this field.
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
                    // Nothing has been added yet, or everything was removed, so there is nothing
                    // to detach.
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    // The count is taken before removal so the check below can tell whether the
                    // removed helper was the last one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // The list can be empty yet non-null, for example when Init ran but Advise
                    // then threw.
                    if (index >= count)
                        return;
                    // Scans linearly for the first helper whose InventoryStarted delegate is
                    // non-null and equals value; helpers with a null field here are skipped.
                    // Delegate equality compares method and target, so a different delegate
                    // instance over the same method and target still matches. Running off the end
                    // returns with nothing changed.
                    while (!(((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryStartedDelegate != null && ((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryStartedDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __ActiveNodes_SinkHelper sinkHelper = (__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index];
                    // The helper leaves the list before Unadvise is called, so it is already gone
                    // from the list if Unadvise throws.
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // count is the size before removal, so 1 means the list is now empty. Example:
                    // one InventoryStarted and one InventoryStatus handler give count 2, so
                    // removing either keeps the connection. Removing the remaining one sees count
                    // 1 and tears down.
                    if (count != 1)
                        return;
                    // Releases the runtime wrapper for the connection point and clears both
                    // fields, so the next add on any event runs Init again.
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
        /// Follows the same add/remove pattern as InventoryStarted, keyed on the helper's
        /// m_InventoryCanceledDelegate field.
        /// </summary>
        public event __ActiveNodes_InventoryCanceledEventHandler InventoryCanceled
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __ActiveNodes_SinkHelper sinkHelper = new __ActiveNodes_SinkHelper();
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
                    // Only helpers whose m_InventoryCanceledDelegate equals value can match here.
                    while (!(((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCanceledDelegate != null && ((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCanceledDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __ActiveNodes_SinkHelper sinkHelper = (__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Teardown depends on the total number of helpers across all events, not on
                    // how many InventoryCanceled handlers remain.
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
        /// Follows the same pattern, keyed on m_InventoryStatusDelegate.
        /// </summary>
        public event __ActiveNodes_InventoryStatusEventHandler InventoryStatus
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __ActiveNodes_SinkHelper sinkHelper = new __ActiveNodes_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_InventoryStatusDelegate = value;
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
                    // The match uses m_InventoryStatusDelegate only, so a helper whose field here
                    // is null is passed over.
                    while (!(((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryStatusDelegate != null && ((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryStatusDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __ActiveNodes_SinkHelper sinkHelper = (__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index];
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
        /// Follows the same pattern, keyed on m_InventoryFailedDelegate.
        /// </summary>
        public event __ActiveNodes_InventoryFailedEventHandler InventoryFailed
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __ActiveNodes_SinkHelper sinkHelper = new __ActiveNodes_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    sinkHelper.m_InventoryFailedDelegate = value;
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
                    while (!(((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryFailedDelegate != null && ((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryFailedDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __ActiveNodes_SinkHelper sinkHelper = (__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // As in the other removes, only the removal of the final helper of any kind
                    // releases the connection point.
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
        public event __ActiveNodes_InventoryCompleteEventHandler InventoryComplete
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __ActiveNodes_SinkHelper sinkHelper = new __ActiveNodes_SinkHelper();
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
                    while (!(((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCompleteDelegate != null && ((__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index]).m_InventoryCompleteDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __ActiveNodes_SinkHelper sinkHelper = (__ActiveNodes_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (count != 1)
                        return;
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // The list is nulled along with the connection point, so the null check at the
                    // top of every remove returns early until the next add.
                    this.m_aEventSinkHelpers = null;
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast runs at construction, so an object that is not a connection-point container
        /// fails here with InvalidCastException. Nothing is connected until a handler is added.
        /// </summary>
        public __ActiveNodes_EventProvider(object container) => this.m_ConnectionPointContainer = (IConnectionPointContainer)container;

        /// <summary>
        /// Runs finalization right away, then tells the runtime not to run it again later.
        /// </summary>
        public void Dispose()
        {
            // MethodInfo.Invoke on the virtual Object.Finalize dispatches to the most derived
            // override of this instance's type, so that finalizer runs now on the calling thread.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
