namespace MelmeDor
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// The Sink Helper for inner Interface __Settings
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __Settings_SinkHelper : __Settings
	{
		/// <summary>
		/// The Delegate for event Changed
		/// </summary>
		public __Settings_ChangedEventHandler m_ChangedDelegate;
		/// <summary>
		/// A Cookie to keep track of the Event subscription
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Developer should not instanciate this directly
		/// </summary>
		internal __Settings_SinkHelper()
		{
			// The cookie starts at zero and has to keep the value later stored in it for as long
			// as the subscription is live, since this field is the sink's only record of it.
			m_dwCookie = 0;
			m_ChangedDelegate = null;
		}
		
		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void Changed(ref string name, ref object value)
		{
			// With no handler assigned the event is dropped and the ref arguments go back to the
			// control unchanged, so nothing here needs to be subscribed for the control to fire
			// events.
			if (m_ChangedDelegate != null)
			{
				// name and value are passed by reference, so any change the handler makes to them
				// goes back through the runtime callable wrapper to the COM control that raised
				// the event.
				m_ChangedDelegate(ref name, ref value);
			}
		}

	}
	
	/// <summary>
	/// The Sink Helper for inner Interface __MIBTable
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class __MIBTable_SinkHelper : __MIBTable
	{
		/// <summary>
		/// The Delegate for event Active
		/// </summary>
		public __MIBTable_ActiveEventHandler m_ActiveDelegate;
		/// <summary>
		/// The Delegate for event Continue
		/// </summary>
		public __MIBTable_ContinueEventHandler m_ContinueDelegate;
		/// <summary>
		/// The Delegate for event SelChange
		/// </summary>
		public __MIBTable_SelChangeEventHandler m_SelChangeDelegate;
		/// <summary>
		/// The Delegate for event MouseDown
		/// </summary>
		public __MIBTable_MouseDownEventHandler m_MouseDownDelegate;
		/// <summary>
		/// The Delegate for event KeyPress
		/// </summary>
		public __MIBTable_KeyPressEventHandler m_KeyPressDelegate;
		/// <summary>
		/// The Delegate for event KeyDown
		/// </summary>
		public __MIBTable_KeyDownEventHandler m_KeyDownDelegate;
		/// <summary>
		/// The Delegate for event UnSupportedTable
		/// </summary>
		public __MIBTable_UnSupportedTableEventHandler m_UnSupportedTableDelegate;
		/// <summary>
		/// The Delegate for event CustomCellFormating
		/// </summary>
		public __MIBTable_CustomCellFormatingEventHandler m_CustomCellFormatingDelegate;
		/// <summary>
		/// The Delegate for event CustomHeaderFormating
		/// </summary>
		public __MIBTable_CustomHeaderFormatingEventHandler m_CustomHeaderFormatingDelegate;
		/// <summary>
		/// A Cookie to keep track of the Event subscription
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Developer should not instanciate this directly
		/// </summary>
		internal __MIBTable_SinkHelper()
		{
			// Every delegate starts as null, so each event method below does nothing until its
			// field is assigned.
			m_dwCookie = 0;
			m_ActiveDelegate = null;
			m_ContinueDelegate = null;
			m_SelChangeDelegate = null;
			m_MouseDownDelegate = null;
			m_KeyPressDelegate = null;
			m_KeyDownDelegate = null;
			m_UnSupportedTableDelegate = null;
			m_CustomCellFormatingDelegate = null;
			m_CustomHeaderFormatingDelegate = null;
		}
		
		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void Active(ref bool active)
		{
			if (m_ActiveDelegate != null)
			{
				// active is a ref parameter, so a handler that changes it also changes the value
				// the control sees after the event.
				m_ActiveDelegate(ref active);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void Continue(ref bool cancel)
		{
			if (m_ContinueDelegate != null)
			{
				// Continue hands cancel to the handler by reference, so whatever value the
				// handler leaves in it is what the control receives back when this call returns.
				m_ContinueDelegate(ref cancel);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void SelChange(ref string selection)
		{
			if (m_SelChangeDelegate != null)
			{
				m_SelChangeDelegate(ref selection);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void MouseDown(ref short button, ref short shift, ref float x, ref float y)
		{
			if (m_MouseDownDelegate != null)
			{
				// All four arguments are ref, so the button, shift, x and y values the handler
				// leaves behind are returned to the control.
				m_MouseDownDelegate(ref button, ref shift, ref x, ref y);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void KeyPress(ref short keyAscii)
		{
			if (m_KeyPressDelegate != null)
			{
				// keyAscii comes back to the control after the handler runs, so the handler can
				// substitute a different key value.
				m_KeyPressDelegate(ref keyAscii);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void KeyDown(ref short keyCode, ref short shift)
		{
			if (m_KeyDownDelegate != null)
			{
				m_KeyDownDelegate(ref keyCode, ref shift);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void UnSupportedTable()
		{
			if (m_UnSupportedTableDelegate != null)
			{
				// This event carries no data; a handler learns only that it was raised.
				m_UnSupportedTableDelegate();
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void CustomCellFormating(int row, int column, ref string value, ref string parsedValue)
		{
			if (m_CustomCellFormatingDelegate != null)
			{
				// row and column are passed by value, while value and parsedValue are passed by
				// reference, so a handler can replace the cell's value and parsed value but cannot
				// redirect them to another cell.
				m_CustomCellFormatingDelegate(row, column, ref value, ref parsedValue);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void CustomHeaderFormating(int column, ref string value, ref string parsedValue)
		{
			if (m_CustomHeaderFormatingDelegate != null)
			{
				// Only column is passed by value here, because headers are addressed by column
				// alone; value and parsedValue go back to the control.
				m_CustomHeaderFormatingDelegate(column, ref value, ref parsedValue);
			}
		}

	}
	
	/// <summary>
	/// The Sink Helper for inner Interface __OIDDetails
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __OIDDetails_SinkHelper : __OIDDetails
	{
		/// <summary>
		/// A Cookie to keep track of the Event subscription
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Developer should not instanciate this directly
		/// </summary>
		internal __OIDDetails_SinkHelper()
		{
			// This sink has no delegate fields and no event methods, so the cookie is its only
			// state.
			m_dwCookie = 0;
		}
	}
	
	/// <summary>
	/// The Sink Helper for inner Interface __ManageMIBs
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class __ManageMIBs_SinkHelper : __ManageMIBs
	{
		/// <summary>
		/// The Delegate for event KeyPress
		/// </summary>
		public __ManageMIBs_KeyPressEventHandler m_KeyPressDelegate;
		/// <summary>
		/// The Delegate for event MouseDown
		/// </summary>
		public __ManageMIBs_MouseDownEventHandler m_MouseDownDelegate;
		/// <summary>
		/// The Delegate for event DblClick
		/// </summary>
		public __ManageMIBs_DblClickEventHandler m_DblClickDelegate;
		/// <summary>
		/// A Cookie to keep track of the Event subscription
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Developer should not instanciate this directly
		/// </summary>
		internal __ManageMIBs_SinkHelper()
		{
			// The delegates start as null, so KeyPress, MouseDown and DblClick below are ignored
			// until a handler is assigned.
			m_dwCookie = 0;
			m_KeyPressDelegate = null;
			m_MouseDownDelegate = null;
			m_DblClickDelegate = null;
		}
		
		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void KeyPress(ref short keyAscii)
		{
			if (m_KeyPressDelegate != null)
			{
				m_KeyPressDelegate(ref keyAscii);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void MouseDown(ref short button, ref short shift, ref float x, ref float y)
		{
			if (m_MouseDownDelegate != null)
			{
				m_MouseDownDelegate(ref button, ref shift, ref x, ref y);
			}
		}

		/// <summary>
		/// Called by the rcw when this event is fired
		/// </summary>
		public void DblClick()
		{
			if (m_DblClickDelegate != null)
			{
				// DblClick has no arguments, so the handler cannot tell which item was
				// double-clicked from this call alone.
				m_DblClickDelegate();
			}
		}

	}
}
