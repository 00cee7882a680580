/*
 * Holds the connection-point container of the __InventoryStatus_Event interface. Init can look up
 * its connection point by interface id and start an empty helper list, and Dispose runs
 * finalization through reflection.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

namespace SydaLia
{
    internal sealed class __InventoryStatus_EventProvider : 
      __InventoryStatus_Event,
      IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // FindConnectionPoint succeeds only if the container exposes this interface id.
            Guid riid = new Guid(new byte[16] { 94, 41, 219, 128, 108, 154, 36, 67, 180, 211, 114, 18, 119, 129, 239, 186 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public __InventoryStatus_EventProvider(object container) => this.m_ConnectionPointContainer = (IConnectionPointContainer)container;

        public void Dispose()
        {
            // Invoking Finalize this way dispatches to the runtime type's override; the suppress
            // call then stops a second run.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
