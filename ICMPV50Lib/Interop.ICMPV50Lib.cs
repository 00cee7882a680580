/*
 * Declares the managed view of a COM control so C# code can create it, call its Echo and lookup
 * methods, and receive its two events. Outgoing calls on ICMP or ICMPClass have no managed bodies:
 * the runtime sends each one to the native object through IDispatch by its DispId, and strings
 * cross as BSTRs. Events go the other way. The native object calls _DICMPv50Events on
 * _DICMPv50Events_SinkHelper, which passes each call to the delegate stored in it. Handlers are
 * attached through the add_ and remove_ methods of _DICMPv50Events_Event, which the runtime sends
 * to the provider type named in that interface's ComEventInterface attribute.
 */
namespace ICMPV50Lib
{

	/// <summary>
	/// Outgoing dispinterface of the control. InterfaceIsIDispatch means every call is made through
	/// IDispatch::Invoke using the DispId on the member, not by vtable slot. Renaming or reordering
	/// members is harmless, but changing a DispId makes the call reach a different native member or
	/// fail. FHidden only hides the interface from type-library browsers.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[global::System.Runtime.InteropServices.GuidAttribute("0D63EB62-C7B1-4425-AFAF-2064651926C2")]
	public interface _DICMPv50
	{
		//
		// Methods:
		//

		[global::System.Runtime.InteropServices.DispIdAttribute(19)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int Echo(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address);

		/// <summary>
		/// Hostname and Address are plain BSTR strings in both directions. The shown code parses
		/// and checks nothing, so any format rules come from the native side.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(20)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string LookupAddress(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Hostname);

		[global::System.Runtime.InteropServices.DispIdAttribute(21)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Cancel();

		[global::System.Runtime.InteropServices.DispIdAttribute(22)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string LookupHostname(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address);

		[global::System.Runtime.InteropServices.DispIdAttribute(23)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string LookupAllHostnames(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address);

		[global::System.Runtime.InteropServices.DispIdAttribute(24)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string LookupAllAddresses(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Hostname);

		/// <summary>
		/// Index is a 16-bit short, so callers holding an int must narrow it to the range
		/// -32768..32767 before calling. What an out-of-range index returns is decided by the
		/// native control.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(25)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string LocalHostAddresses(short Index);

		/// <summary>
		/// TypeLibFunc FHidden only hides this member from browsers. It can still be called through
		/// its DispId like any other member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(26)]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearSourceRoute();

		/// <summary>
		/// -552 is the standard DISPID_ABOUTBOX that ActiveX containers use to show a control's
		/// About dialog. It must stay at that value for containers to find the method.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(-552)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AboutBox();
	}

	/// <summary>
	/// Source interface that the native object calls to raise events. A sink must implement it with
	/// the same DispIds (1 and 2), because the control dispatches by number.
	/// _DICMPv50Events_SinkHelper is the implementation shown here.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[global::System.Runtime.InteropServices.GuidAttribute("0D63EB63-C7B1-4425-AFAF-2064651926C2")]
	public interface _DICMPv50Events
	{
		//
		// Methods:
		//

		[global::System.Runtime.InteropServices.DispIdAttribute(1)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void EchoReply(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address, 
			int ResponseTime, 
			int Err, 
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string NodeID);

		/// <summary>
		/// Max arrives as a 16-bit short and is passed unchanged to the OverFlow handler.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(2)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void OverFlow(short Max);
	}

	/// <summary>
	/// Coclass for the control. ComSourceInterfaces lists source interfaces by name in a string
	/// ended by two null characters, and here it lists only _DICMPv50Events. FCanCreate, FLicensed
	/// and FControl mark it as a creatable, licensed control, so creating it can depend on a
	/// license being available. ClassInterfaceType.None means COM sees only the interfaces it
	/// implements.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("ICMPV50Lib._DICMPv50Events\0\0")]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
	[global::System.Runtime.InteropServices.GuidAttribute("0D63EB64-C7B1-4425-AFAF-2064651926C2")]
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	public class ICMPClass : _DICMPv50, ICMP, _DICMPv50Events_Event
	{
		//
		// Methods:
		//

		[global::System.Runtime.InteropServices.DispIdAttribute(19)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		 public virtual extern int Echo(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address);

		/// <summary>
		/// Each DispId in this class must equal the one on the matching _DICMPv50 member. Calls
		/// made through either the class or the interface then reach the same native member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(20)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		 public virtual extern string LookupAddress(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Hostname);

		[global::System.Runtime.InteropServices.DispIdAttribute(21)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		 public virtual extern bool Cancel();

		[global::System.Runtime.InteropServices.DispIdAttribute(22)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		 public virtual extern string LookupHostname(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address);

		[global::System.Runtime.InteropServices.DispIdAttribute(23)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		 public virtual extern string LookupAllHostnames(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Address);

		[global::System.Runtime.InteropServices.DispIdAttribute(24)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		 public virtual extern string LookupAllAddresses(
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Hostname);

		[global::System.Runtime.InteropServices.DispIdAttribute(25)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		 public virtual extern string LocalHostAddresses(short Index);

		[global::System.Runtime.InteropServices.DispIdAttribute(26)]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		 public virtual extern void ClearSourceRoute();

		/// <summary>
		/// Same -552 About-box DispId as on the interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(-552)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		 public virtual extern void AboutBox();

		/// <summary>
		/// Event accessors required by _DICMPv50Events_Event. They are extern, so the runtime
		/// supplies them and wires handlers through the event provider instead of through any
		/// managed field.
		/// </summary>
		public virtual extern void add_EchoReply(_DICMPv50Events_EchoReplyEventHandler handler);

		public virtual extern void remove_EchoReply(_DICMPv50Events_EchoReplyEventHandler handler);

		public virtual extern void add_OverFlow(_DICMPv50Events_OverFlowEventHandler handler);

		public virtual extern void remove_OverFlow(_DICMPv50Events_OverFlowEventHandler handler);
	}

	/// <summary>
	/// Shares its GUID with _DICMPv50, so casting a control object to ICMP queries the same native
	/// interface. Because of the CoClass attribute, C# lets code write new ICMP(), and that creates
	/// an ICMPClass.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.GuidAttribute("0D63EB62-C7B1-4425-AFAF-2064651926C2")]
	[global::System.Runtime.InteropServices.CoClassAttribute(typeof(ICMPClass))]
	public interface ICMP : _DICMPv50, _DICMPv50Events_Event
	{
	}

	/// <summary>
	/// ComVisible(false) keeps this interface out of anything exported to COM. ComEventInterface
	/// pairs the source interface with its provider type, and the runtime uses that provider to
	/// connect sinks when add_ and remove_ are called.
	/// </summary>
	[global::System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DICMPv50Events), typeof(_DICMPv50Events_EventProvider))]
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public interface _DICMPv50Events_Event
	{
		void add_EchoReply(_DICMPv50Events_EchoReplyEventHandler handler);

		void remove_EchoReply(_DICMPv50Events_EchoReplyEventHandler handler);

		void add_OverFlow(_DICMPv50Events_OverFlowEventHandler handler);

		void remove_OverFlow(_DICMPv50Events_OverFlowEventHandler handler);
	}

	/// <summary>
	/// Handler shape for the EchoReply event. Its parameters match _DICMPv50Events.EchoReply one
	/// for one, so the sink can forward the four values unchanged.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DICMPv50Events_EchoReplyEventHandler(
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string Address, 
		int ResponseTime, 
		int Err, 
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string NodeID);

	/// <summary>
	/// Sink object that the native control calls back into. ClassInterfaceType.None exposes only
	/// _DICMPv50Events to COM. Its three fields are public so that code connecting the sink can set
	/// them, and it has no locking of its own.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DICMPv50Events_SinkHelper : _DICMPv50Events
	{
		//
		// Fields:
		//

		public int m_dwCookie;

		/// <summary>
		/// Only one delegate per event is held here. Whatever sets this field decides whether
		/// several handlers are combined into it.
		/// </summary>
		public _DICMPv50Events_EchoReplyEventHandler m_EchoReplyDelegate;

		public _DICMPv50Events_OverFlowEventHandler m_OverFlowDelegate;

		//
		// Constructor:
		//

		internal _DICMPv50Events_SinkHelper()
		{
			// All fields start empty: cookie 0 and no delegates. Until a delegate is assigned,
			// events that reach this sink are ignored.
			m_dwCookie = 0;
			m_EchoReplyDelegate = null;
			m_OverFlowDelegate = null;
		}

		/// <summary>
		/// Invoked by the native object through DispId 1 of _DICMPv50Events.
		/// </summary>
		public void EchoReply(
			string Address, 
			int ResponseTime, 
			int Err, 
			string NodeID)
		{
			// With no delegate the reply is dropped silently and no error goes back to the
			// control. If the delegate throws, the exception leaves this method during the native
			// callback.
			if (m_EchoReplyDelegate != null)
			{
				m_EchoReplyDelegate(Address, ResponseTime, Err, NodeID);
				return;
			}
		}

		/// <summary>
		/// Invoked through DispId 2 and, like EchoReply, forwards only when a delegate is present.
		/// </summary>
		public void OverFlow(short Max)
		{
			if (m_OverFlowDelegate != null)
			{
				m_OverFlowDelegate(Max);
				return;
			}
		}
	}

	/// <summary>
	/// Handler shape for the OverFlow event. Its single short matches _DICMPv50Events.OverFlow so
	/// the sink can pass it straight through.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DICMPv50Events_OverFlowEventHandler(
		short Max);
}
