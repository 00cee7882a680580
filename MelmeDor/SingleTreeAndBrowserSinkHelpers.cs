namespace MelmeDor
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None makes COM clients see only the implemented __SingleMIBTree interface
	/// and no class interface of its own, and FHidden keeps the type out of type library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __SingleMIBTree_SinkHelper : __SingleMIBTree
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create a sink. Every
		/// handler starts null, which makes each event a no-op until a delegate is assigned.
		/// </summary>
		internal __SingleMIBTree_SinkHelper ()
		{
			m_dwCookie = 0;
			m_OIDDoubleClickDelegate = null;
			m_MouseDownDelegate = null;
			m_SelectionChangedDelegate = null;
			m_KeyPressDelegate = null;
		}

		/// <summary>
		/// Each field holds one delegate, but a multicast delegate combined with + still calls all
		/// of its targets in order.
		/// </summary>
		public __SingleMIBTree_OIDDoubleClickEventHandler m_OIDDoubleClickDelegate;
		public __SingleMIBTree_MouseDownEventHandler m_MouseDownDelegate;
		public __SingleMIBTree_SelectionChangedEventHandler m_SelectionChangedDelegate;
		public __SingleMIBTree_KeyPressEventHandler m_KeyPressDelegate;
		/// <summary>
		/// The cookie starts at zero, and nothing in this class reads or changes it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The arguments go to the handler by reference, so any value the handler assigns is what
		/// the caller sees after the call returns. With no handler, the arguments come back
		/// unchanged.
		/// </summary>
		public void OIDDoubleClick (ref OID oid)
		{
			if (m_OIDDoubleClickDelegate != null)
				m_OIDDoubleClickDelegate (ref oid);
		}

		public void MouseDown (ref short button, ref short shift, ref float x, ref float y)
		{
			if (m_MouseDownDelegate != null)
				m_MouseDownDelegate (ref button, ref shift, ref x, ref y);
		}

		public void SelectionChanged (ref OID oid)
		{
			if (m_SelectionChangedDelegate != null)
				m_SelectionChangedDelegate (ref oid);
		}

		/// <summary>
		/// If a handler sets keyAscii to 0, the caller gets 0 back in place of the pressed key's
		/// code.
		/// </summary>
		public void KeyPress (ref short keyAscii)
		{
			if (m_KeyPressDelegate != null)
				m_KeyPressDelegate (ref keyAscii);
		}
	}



	/// <summary>
	/// These attributes mirror the tree sink: __MIBBrowser is the only interface exposed, and the
	/// type is hidden in type library browsers.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __MIBBrowser_SinkHelper : __MIBBrowser
	{
		internal __MIBBrowser_SinkHelper ()
		{
			m_dwCookie = 0;
			m_ActiveDelegate = null;
			m_ContinueDelegate = null;
			m_SelChangeDelegate = null;
			m_MouseDownDelegate = null;
			m_KeyPressDelegate = null;
			m_KeyDownDelegate = null;
			m_MoveColumnDelegate = null;
		}

		public __MIBBrowser_ActiveEventHandler m_ActiveDelegate;
		public __MIBBrowser_ContinueEventHandler m_ContinueDelegate;
		public __MIBBrowser_SelChangeEventHandler m_SelChangeDelegate;
		public __MIBBrowser_MouseDownEventHandler m_MouseDownDelegate;
		public __MIBBrowser_KeyPressEventHandler m_KeyPressDelegate;
		public __MIBBrowser_KeyDownEventHandler m_KeyDownDelegate;
		public __MIBBrowser_MoveColumnEventHandler m_MoveColumnDelegate;
		public int m_dwCookie;

		public void Active (ref bool active)
		{
			if (m_ActiveDelegate != null)
				m_ActiveDelegate (ref active);
		}

		/// <summary>
		/// Since cancel is by ref, a handler that changes it returns the new value to the control.
		/// </summary>
		public void Continue (ref bool cancel)
		{
			if (m_ContinueDelegate != null)
				m_ContinueDelegate (ref cancel);
		}

		/// <summary>
		/// Assigning a new string inside the handler replaces the caller's reference. For example,
		/// setting selection to null hands null back.
		/// </summary>
		public void SelChange (ref string selection)
		{
			if (m_SelChangeDelegate != null)
				m_SelChangeDelegate (ref selection);
		}

		public void MouseDown (ref short button, ref short shift, ref float x, ref float y)
		{
			if (m_MouseDownDelegate != null)
				m_MouseDownDelegate (ref button, ref shift, ref x, ref y);
		}

		public void KeyPress (ref short keyAscii)
		{
			if (m_KeyPressDelegate != null)
				m_KeyPressDelegate (ref keyAscii);
		}

		/// <summary>
		/// A handler can rewrite both the key code and the shift state before they return to the
		/// caller.
		/// </summary>
		public void KeyDown (ref short keyCode, ref short shift)
		{
			if (m_KeyDownDelegate != null)
				m_KeyDownDelegate (ref keyCode, ref shift);
		}

		public void MoveColumn (ref string columnList)
		{
			if (m_MoveColumnDelegate != null)
				m_MoveColumnDelegate (ref columnList);
		}
	}
}
