/*
 * Connects managed event handlers to COM events. Each provider wraps an object's
 * IConnectionPointContainer and looks up one connection point by interface ID on the first
 * subscription. Every add call creates a new sink helper, registers it with Advise and keeps the
 * returned cookie. A remove call finds the first helper whose stored delegate equals the handler,
 * unregisters it by cookie and drops it; when that helper was the last one, the connection point
 * is released and both fields go back to null, so a later add runs Init again. Add and remove lock
 * the provider instance, so the list and connection point change on one thread at a time.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Threading;
namespace MelmeDor
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface for this type.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class __Settings_EventProvider : __Settings_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor and read only by Init. It is the object asked for the
		/// connection point.
		/// </summary>
		[NonSerialized]
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add. It is null before the first add and is set
		/// back to null when the last helper is removed; remove treats null as "nothing
		/// subscribed".
		/// </summary>
		[NonSerialized]
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means the connection point has not been looked up yet or was released. Each add
		/// tests this field, not the list, to decide whether to call Init.
		/// </summary>
		[NonSerialized]
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point and starts an empty helper list. Add calls it while
		/// holding the instance lock, and only when m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
			// These 16 bytes, passed to the Guid constructor as they stand, are the interface ID
			// of the outgoing event interface whose connection point is requested.
			System.Guid riid = new System.Guid(new byte[16]
			{
				228,
				143,
				89,
				234,
				74,
				76,
				2,
				64,
				145,
				98,
				194,
				181,
				67,
				240,
				116,
				251
			});
			// A failing HRESULT surfaces here as an exception. In that case m_ConnectionPoint
			// stays null and no list is created, so the next add tries the lookup again.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			// Always a fresh list. Init runs only after a release has already set the old list to
			// null, so no live helper is dropped.
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Subscribes one handler. Each call gets its own helper and its own Advise, so adding the
		/// same handler twice registers two sinks, and each needs its own remove call.
		/// </summary>
		public void add_Changed(__Settings_ChangedEventHandler handler)
		{
			// Locks on the provider itself. Every add and remove in this class uses the same lock,
			// so a release in remove cannot interleave with an Advise here.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__Settings_SinkHelper sinkHelper = new __Settings_SinkHelper();
				int pdwCookie = 0;
				// The helper object is passed as the sink that the COM source will call. The out
				// cookie identifies this registration for Unadvise.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				// The cookie is stored on the helper because remove finds a registration by its
				// delegate and then unregisters it by this cookie.
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ChangedDelegate = handler;
				// The helper is added only after Advise returns. If Advise throws, nothing is kept
				// and the finally block still releases the lock.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unsubscribes at most one registration: the first helper, in insertion order, whose
		/// delegate equals the handler. If no helper matches, nothing changes.
		/// </summary>
		public void remove_Changed(__Settings_ChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Null when nothing was ever added or after the last helper was removed. Removing
				// in that state does nothing.
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before any removal, so it tells whether the matched
					// helper is the last one. For example, count 1 means the list will be empty
					// afterwards.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__Settings_SinkHelper sinkHelper = (__Settings_SinkHelper)m_aEventSinkHelpers[index];
							// Delegate Equals compares target and method, so an equal delegate
							// built separately from the one passed to add still matches.
							if (sinkHelper.m_ChangedDelegate != null && sinkHelper.m_ChangedDelegate.Equals(handler))
							{
								// The helper leaves the list before Unadvise runs. If Unadvise
								// throws, the entry is already gone, but the connection point is
								// kept.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// With more than one helper, the connection point stays open for
								// the remaining helpers. The loop stops right after RemoveAt, so
								// the shifted indexes are never read.
								if (count > 1)
								{
									break;
								}
								// This was the only helper, so the connection point is released.
								// Nulling both fields sends the next add through Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							// No match at this index; advance. The loop ends once every one of the
							// original count entries has been checked.
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Only stores the container. The connection point lookup waits until the first add. The
		/// cast throws if the object does not support IConnectionPointContainer.
		/// </summary>
		public __Settings_EventProvider(object connectionPointContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
		}
		public void Dispose()
		{
			// Finalize is called now and then suppressed, so the runtime does not run it a
			// second time at collection.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Follows the same scheme as the settings provider for nine event kinds. All nine share one
	/// helper list and one connection point, and each helper carries only the delegate of the kind
	/// it was added for.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class __MIBTable_EventProvider : __MIBTable_Event, IDisposable
	{
		/// <summary>
		/// Read only by Init, which uses it to find the connection point for this interface ID.
		/// </summary>
		[NonSerialized]
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One list holds helpers of every event kind. Its count therefore covers all
		/// subscriptions, not just those of the kind being removed.
		/// </summary>
		[NonSerialized]
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A single connection point serves all nine kinds. It is looked up when any add finds it
		/// null.
		/// </summary>
		[NonSerialized]
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
			// These 16 bytes form the interface ID whose connection point Init requests. They are
			// passed to the Guid constructor unchanged.
			System.Guid riid = new System.Guid(new byte[16]
			{
				22,
				43,
				132,
				240,
				196,
				249,
				36,
				74,
				189,
				216,
				141,
				68,
				125,
				246,
				193,
				186
			});
			// On failure this throws. m_ConnectionPoint then stays null, and the calling add
			// registers nothing.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			// The new list starts empty for all event kinds at once.
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Sets only m_ActiveDelegate on its helper. The other delegate fields stay null, so
		/// removes for other kinds skip this helper.
		/// </summary>
		public void add_Active(__MIBTable_ActiveEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				// Every add of any kind advises a separate sink on the shared connection point.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ActiveDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Scans the shared list for an Active helper equal to the handler. Helpers of other kinds
		/// are skipped through their null Active field.
		/// </summary>
		public void remove_Active(__MIBTable_ActiveEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							// The null test is what filters by kind. A helper added for Continue,
							// for example, has a null m_ActiveDelegate and never matches here.
							if (sinkHelper.m_ActiveDelegate != null && sinkHelper.m_ActiveDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The count includes helpers of every kind. For example, after
								// adding Active and Continue the count is 2, so removing Active
								// keeps the connection point; removing Continue next sees count 1
								// and releases it.
								if (count > 1)
								{
									break;
								}
								// Reached only when the matched helper was the sole entry of the
								// shared list, whatever its kind.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a Continue handler by setting only m_ContinueDelegate on a new helper.
		/// </summary>
		public void add_Continue(__MIBTable_ContinueEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ContinueDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first helper whose Continue delegate equals the handler. The connection
		/// point is released only if the shared list held just that helper.
		/// </summary>
		public void remove_Continue(__MIBTable_ContinueEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_ContinueDelegate != null && sinkHelper.m_ContinueDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a SelChange handler through its own helper and Advise cookie.
		/// </summary>
		public void add_SelChange(__MIBTable_SelChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_SelChangeDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches only helpers whose SelChange delegate is set and equal to the handler.
		/// </summary>
		public void remove_SelChange(__MIBTable_SelChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_SelChangeDelegate != null && sinkHelper.m_SelChangeDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a MouseDown handler. The helper is kept only after Advise succeeds.
		/// </summary>
		public void add_MouseDown(__MIBTable_MouseDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MouseDownDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unadvises the first matching MouseDown helper by its stored cookie.
		/// </summary>
		public void remove_MouseDown(__MIBTable_MouseDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_MouseDownDelegate != null && sinkHelper.m_MouseDownDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a KeyPress handler on the shared connection point, calling Init first if it
		/// is null.
		/// </summary>
		public void add_KeyPress(__MIBTable_KeyPressEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_KeyPressDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes one KeyPress registration per call, so a handler added twice needs two calls.
		/// </summary>
		public void remove_KeyPress(__MIBTable_KeyPressEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_KeyPressDelegate != null && sinkHelper.m_KeyPressDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a KeyDown handler by setting only m_KeyDownDelegate.
		/// </summary>
		public void add_KeyDown(__MIBTable_KeyDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_KeyDownDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same removal rule as the other kinds: first match only, with release only when it was
		/// the last helper of any kind.
		/// </summary>
		public void remove_KeyDown(__MIBTable_KeyDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_KeyDownDelegate != null && sinkHelper.m_KeyDownDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes an UnSupportedTable handler with its own cookie.
		/// </summary>
		public void add_UnSupportedTable(__MIBTable_UnSupportedTableEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_UnSupportedTableDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Skips helpers whose UnSupportedTable delegate is null, meaning those added for another
		/// kind.
		/// </summary>
		public void remove_UnSupportedTable(__MIBTable_UnSupportedTableEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_UnSupportedTableDelegate != null && sinkHelper.m_UnSupportedTableDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a CustomCellFormating handler under the instance lock.
		/// </summary>
		public void add_CustomCellFormating(__MIBTable_CustomCellFormatingEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_CustomCellFormatingDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first CustomCellFormating helper equal to the handler. If none matches,
		/// nothing changes.
		/// </summary>
		public void remove_CustomCellFormating(__MIBTable_CustomCellFormatingEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_CustomCellFormatingDelegate != null && sinkHelper.m_CustomCellFormatingDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a CustomHeaderFormating handler through a new helper and Advise.
		/// </summary>
		public void add_CustomHeaderFormating(__MIBTable_CustomHeaderFormatingEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				__MIBTable_SinkHelper sinkHelper = new __MIBTable_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_CustomHeaderFormatingDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first matching CustomHeaderFormating helper. Emptying the shared list
		/// releases the connection point and nulls both fields.
		/// </summary>
		public void remove_CustomHeaderFormating(__MIBTable_CustomHeaderFormatingEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							__MIBTable_SinkHelper sinkHelper = (__MIBTable_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_CustomHeaderFormatingDelegate != null && sinkHelper.m_CustomHeaderFormatingDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
								{
									break;
								}
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Stores the container without looking up a connection point. The cast throws if the
		/// object does not support the interface.
		/// </summary>
		public __MIBTable_EventProvider(object connectionPointContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
		}
		public void Dispose()
		{
			// Suppressed after the call so the finalizer does not run again.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Holds a container and a lazily found connection point, with the same fields and Init as the
	/// other providers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class __OIDDetails_EventProvider : __OIDDetails_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor and used by Init to look up the connection point.
		/// </summary>
		[NonSerialized]
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Init sets this to a new empty list.
		/// </summary>
		[NonSerialized]
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Filled by Init from FindConnectionPoint.
		/// </summary>
		[NonSerialized]
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
			// The interface ID requested by Init, built from these 16 bytes as they stand.
			System.Guid riid = new System.Guid(new byte[16]
			{
				77,
				155,
				63,
				182,
				183,
				185,
				136,
				74,
				180,
				129,
				45,
				133,
				71,
				39,
				202,
				195
			});
			// Throws on a failing HRESULT, leaving m_ConnectionPoint and the list unchanged.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Keeps the container for Init. The cast throws if the object lacks
		/// IConnectionPointContainer.
		/// </summary>
		public __OIDDetails_EventProvider(object connectionPointContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
		}
		public void Dispose()
		{
			// Suppressed after the call so the finalizer does not run again.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
