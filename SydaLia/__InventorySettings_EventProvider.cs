/*
 * Connects .NET delegates to the single Changed event of the __InventorySettings_Event interface.
 * The first add runs Init to find the connection point and create the helper list. Each add then
 * advises its own __InventorySettings_SinkHelper and keeps its cookie. Each remove unadvises the
 * first helper whose delegate equals the handler, and releases the connection point once the list
 * empties. Both accessors lock on the instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SydaLia
{
    internal sealed class __InventorySettings_EventProvider : 
      __InventorySettings_Event,
      IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after the last remove; the add accessor calls Init whenever
        /// it finds it null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The interface id of the event interface; the container must expose it for the lookup
            // to succeed.
            Guid riid = new Guid(new byte[16] { 78, 98, 155, 18, 32, 30, 173, 65, 179, 66, 243, 69, 118, 44, 106, 67 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event __InventorySettings_ChangedEventHandler Changed
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    __InventorySettings_SinkHelper sinkHelper = new __InventorySettings_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                    sinkHelper.m_dwCookie = pdwCookie;
                    // Stored after Advise succeeds; if Advise throws, the helper is never listed.
                    sinkHelper.m_ChangedDelegate = value;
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
                    // With a single event, every listed helper has m_ChangedDelegate set, so the
                    // scan stops at the first one equal to value, or returns if none is.
                    while (!(((__InventorySettings_SinkHelper)this.m_aEventSinkHelpers[index]).m_ChangedDelegate != null && ((__InventorySettings_SinkHelper)this.m_aEventSinkHelpers[index]).m_ChangedDelegate.Equals(value)))
                    {
                        ++index;
                        if (index >= count)
                            return;
                    }
                    __InventorySettings_SinkHelper sinkHelper = (__InventorySettings_SinkHelper)this.m_aEventSinkHelpers[index];
                    this.m_aEventSinkHelpers.RemoveAt(index);
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // When count was 1, the list is now empty, so the connection point is released
                    // and both fields are cleared for a later Init.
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
        /// The cast rejects a non-container object at construction with InvalidCastException.
        /// </summary>
        public __InventorySettings_EventProvider(object container) => this.m_ConnectionPointContainer = (IConnectionPointContainer)container;

        public void Dispose()
        {
            // Runs the instance's finalizer through reflection, then suppresses the runtime's own
            // finalizer call.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
