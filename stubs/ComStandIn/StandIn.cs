// Stand-in for an ActiveX control's connection points (COM IConnectionPointContainer/IConnectionPoint),
// which only a registered COM server provides: it keeps the sinks that the interop event providers
// advise and calls them through the source interface when a test or example fires an event.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Serialization;

namespace ComStandIn
{
    public sealed class StandInPoint : IConnectionPoint
    {
        private readonly Guid iid;
        private readonly IConnectionPointContainer owner;
        private int next = 1;

        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

        public StandInPoint(Guid iid, IConnectionPointContainer owner)
        {
            this.iid = iid;
            this.owner = owner;
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = iid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = owner;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = next++;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!Sinks.Remove(dwCookie))
                throw new COMException("CONNECT_E_NOCONNECTION", unchecked((int)0x80040200));
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }

    public sealed class StandInContainer : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, StandInPoint> Points = new Dictionary<Guid, StandInPoint>();
        public int Finds;

        /// <summary>One connection point per source (event) interface the control fires.</summary>
        public StandInContainer(params Type[] sources)
        {
            foreach (Type t in sources)
                Points[t.GUID] = new StandInPoint(t.GUID, this);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Finds++;
            StandInPoint p;
            if (!Points.TryGetValue(riid, out p))
                throw new COMException("CONNECT_E_NOCONNECTION", unchecked((int)0x80040200));
            ppCP = p;
        }

        public StandInPoint Point<TSource>()
        {
            return Points[typeof(TSource).GUID];
        }

        /// <summary>Raises an event: calls every advised sink through the source interface.</summary>
        public void Fire<TSource>(Action<TSource> raise)
        {
            foreach (object sink in new List<object>(Point<TSource>().Sinks.Values))
                raise((TSource)sink);
        }

        /// <summary>The event provider the runtime would attach for the [ComEventInterface] interface TEvent.</summary>
        public TEvent Provider<TEvent>()
        {
            return (TEvent)Provider(typeof(TEvent));
        }

        public object Provider(Type eventInterface)
        {
            var a = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(eventInterface, typeof(ComEventInterfaceAttribute));
            return Activator.CreateInstance(a.EventProvider, this);
        }

        /// <summary>A sink helper (internal constructor) as its event provider creates it.</summary>
        public static T NewSink<T>()
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        /// <summary>An AxHost wrapper with no window and no control behind it (Mono hosts no ActiveX).</summary>
        public static T Unhosted<T>()
        {
            object o = FormatterServices.GetUninitializedObject(typeof(T));
            GC.SuppressFinalize(o);
            return (T)o;
        }
    }
}
