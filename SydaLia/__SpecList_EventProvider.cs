/*
 * Holds the connection-point container of the __SpecList_Event interface. Init can look up its
 * connection point and start an empty helper list, and Dispose runs finalization through
 * reflection.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

namespace SydaLia
{
    internal sealed class __SpecList_EventProvider : __SpecList_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The container must expose this interface id for FindConnectionPoint to return a
            // connection point.
            Guid riid = new Guid(new byte[16] { 56, 21, 220, 17, 42, 13, 199, 69, 188, 156, 225, 0, 248, 233, 121, 151 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// A non-container object is rejected here with InvalidCastException.
        /// </summary>
        public __SpecList_EventProvider(object container) => this.m_ConnectionPointContainer = (IConnectionPointContainer)container;

        public void Dispose()
        {
            // Runs the runtime type's finalizer now; the next line keeps the runtime from running
            // it again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
