/*
 * Connects the COM connection point of a native process-events source to .NET delegates. Each add_
 * method locks the provider and, if no connection point is held yet, finds one through Init. It
 * then creates a new sink helper, advises it to get a cookie, stores the delegate in the sink's
 * field for that event, and keeps the sink in a shared list. Each remove_ method finds the first
 * sink whose field for that event equals the given delegate and unadvises it by its cookie. If
 * that was the last sink of any event kind, it releases the connection point and drops the list.
 * The source is held only through a weak reference, and Dispose runs the finalizer itself.
 */
namespace Jaldavex.Deviare2
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Security.Permissions;
	using System.Threading;

	[SecurityPermission(SecurityAction.Demand, UnmanagedCode=true)]
	internal sealed partial class DNktProcessEvents_EventProvider: DNktProcessEvents_Event, IDisposable
	{
        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below, on the
        /// container the weak reference points to, and starts an empty sink list. Callers hold the
        /// lock and call it only when m_ConnectionPoint is null, so it never replaces a live
        /// connection point or a list that still holds advised sinks.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            // The interface ID is built from bytes in the layout the Guid(byte[]) constructor
            // reads. It is a local because FindConnectionPoint takes it by reference.
            Guid g = new Guid(new byte[] {0xF7, 0xFF, 0xF5, 0x07, 0x01, 0x48, 0xC5, 0x41, 0x82, 0x7F, 0x91, 0x19, 0x81, 0x04, 0xD8, 0x1D});

            // Find connection point
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out pCP);
            // Both fields are set together, so a non-null m_ConnectionPoint means the list exists
            // too. The add_ methods rely on this when they skip Init.
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
        
		/// <summary>
		/// Subscribes d to the custom DLL load event. The lock is on this instance, so every add
		/// and remove on the provider runs one at a time, including the lazy Init and the final
		/// release.
		/// </summary>
		public void add_OnCustomDllLoad(DNktProcessEvents_OnCustomDllLoadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				// Each subscription gets its own sink and its own Advise call. Adding the same
				// delegate twice gives two sinks with two cookies, and it takes two removes to
				// undo.
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				// If Advise throws, the sink never reaches the list and the finally still releases
				// the lock. The returned cookie is what Unadvise needs later.
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				// Only this one delegate field is set on the sink and the others stay null, which
				// is how the remove methods tell sinks of different events apart.
				oSink.m_OnCustomDllLoadDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first sink whose DLL load delegate equals d. Delegate equality compares
		/// target and method, so another delegate instance for the same handler also matches.
		/// Nothing happens if no sink matches or if the list is null because nothing has been
		/// added.
		/// </summary>
		public void remove_OnCustomDllLoad(DNktProcessEvents_OnCustomDllLoadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// The count is read once before the loop. It stays correct only because the
					// loop breaks right after the single RemoveAt.
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnCustomDllLoadDelegate != null) && (oSink.m_OnCustomDllLoadDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							// The sink leaves the list first and is then unadvised with the cookie
							// it got when it was added.
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							// nCount is the size before removal, so 1 means the list is now empty.
							// Example: with one DLL load sink and one DLL unload sink, nCount is 2
							// and the connection point stays. Removing the other one later sees
							// nCount 1 and releases it. A sink for any other event keeps the
							// connection point alive.
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Nulling both fields puts the provider back in its starting
								// state, so the next add_ call runs Init again.
								m_aEventSinkHelpers = null;
							}
							// Without the break, the loop would keep indexing up to the old nCount
							// after the list shrank. Each call removes at most one matching sink.
							break;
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
		/// Same steps as add_OnCustomDllLoad, storing d in the sink's DLL unload field.
		/// </summary>
		public void add_OnCustomDllUnload(DNktProcessEvents_OnCustomDllUnloadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnCustomDllUnloadDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Works like remove_OnCustomDllLoad but matches on the DLL unload field. Sinks added for
		/// other events are skipped because this field is null on them.
		/// </summary>
		public void remove_OnCustomDllUnload(DNktProcessEvents_OnCustomDllUnloadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnCustomDllUnloadDelegate != null) && (oSink.m_OnCustomDllUnloadDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise and the release below happen inside the lock, so an add on
							// another thread cannot pick up a connection point that is being
							// released.
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same steps as the other add_ methods, for custom API call notifications.
		/// </summary>
		public void add_OnCustomApiCall(DNktProcessEvents_OnCustomApiCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnCustomApiCallDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only sinks created by add_OnCustomApiCall. A delegate that was never added
		/// leaves the list and the connection point unchanged.
		/// </summary>
		public void remove_OnCustomApiCall(DNktProcessEvents_OnCustomApiCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnCustomApiCallDelegate != null) && (oSink.m_OnCustomApiCallDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Subscribes d to hook state changes with its own sink and cookie.
		/// </summary>
		public void add_OnHookStateChanged(DNktProcessEvents_OnHookStateChangedEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnHookStateChangedDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one hook state change subscription. If sinks for other events remain, nCount is
		/// above 1 and the connection point is kept.
		/// </summary>
		public void remove_OnHookStateChanged(DNktProcessEvents_OnHookStateChangedEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnHookStateChangedDelegate != null) && (oSink.m_OnHookStateChangedDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Subscribes d to function call notifications. Like every add_, it may trigger Init when
		/// this is the first subscription or follows a full release.
		/// </summary>
		public void add_OnFunctionCalled(DNktProcessEvents_OnFunctionCalledEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnFunctionCalledDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first sink whose function-called delegate equals d. Later duplicates stay
		/// advised until removed by further calls.
		/// </summary>
		public void remove_OnFunctionCalled(DNktProcessEvents_OnFunctionCalledEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnFunctionCalledDelegate != null) && (oSink.m_OnFunctionCalledDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for create-process call notifications.
		/// </summary>
		public void add_OnCreateProcessCall(DNktProcessEvents_OnCreateProcessCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnCreateProcessCallDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes a create-process call subscription. The list and connection point are freed only
		/// if this sink was the last one left.
		/// </summary>
		public void remove_OnCreateProcessCall(DNktProcessEvents_OnCreateProcessCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnCreateProcessCallDelegate != null) && (oSink.m_OnCreateProcessCallDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for load-library call notifications.
		/// </summary>
		public void add_OnLoadLibraryCall(DNktProcessEvents_OnLoadLibraryCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnLoadLibraryCallDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes a load-library call subscription by delegate equality on that field alone.
		/// </summary>
		public void remove_OnLoadLibraryCall(DNktProcessEvents_OnLoadLibraryCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnLoadLibraryCallDelegate != null) && (oSink.m_OnLoadLibraryCallDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for free-library call notifications.
		/// </summary>
		public void add_OnFreeLibraryCall(DNktProcessEvents_OnFreeLibraryCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnFreeLibraryCallDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes a free-library call subscription. Example: after one add and one remove, nCount
		/// is 1, so the connection point is released and m_aEventSinkHelpers becomes null.
		/// </summary>
		public void remove_OnFreeLibraryCall(DNktProcessEvents_OnFreeLibraryCallEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnFreeLibraryCallDelegate != null) && (oSink.m_OnFreeLibraryCallDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for agent load notifications.
		/// </summary>
		public void add_OnAgentLoad(DNktProcessEvents_OnAgentLoadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnAgentLoadDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes an agent load subscription. If the list is already null, the whole body is
		/// skipped.
		/// </summary>
		public void remove_OnAgentLoad(DNktProcessEvents_OnAgentLoadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnAgentLoadDelegate != null) && (oSink.m_OnAgentLoadDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for agent unload notifications.
		/// </summary>
		public void add_OnAgentUnload(DNktProcessEvents_OnAgentUnloadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnAgentUnloadDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes an agent unload subscription, unadvising it with that sink's own cookie.
		/// </summary>
		public void remove_OnAgentUnload(DNktProcessEvents_OnAgentUnloadEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnAgentUnloadDelegate != null) && (oSink.m_OnAgentUnloadDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for custom message notifications.
		/// </summary>
		public void add_OnCustomMessage(DNktProcessEvents_OnCustomMessageEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnCustomMessageDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes a custom message subscription. The stale-count loop is safe only because of the
		/// break after the first match.
		/// </summary>
		public void remove_OnCustomMessage(DNktProcessEvents_OnCustomMessageEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnCustomMessageDelegate != null) && (oSink.m_OnCustomMessageDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Same add pattern for hook-overwritten notifications.
		/// </summary>
		public void add_OnHookOverwritten(DNktProcessEvents_OnHookOverwrittenEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				//instantiate the connection point if needed
				if (m_ConnectionPoint == null)
					Init();
				
				DNktProcessEvents_SinkHelper oSink = new DNktProcessEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(oSink, out nCookie);
				oSink.m_dwCookie = nCookie;
				oSink.m_OnHookOverwrittenDelegate = d;
				//add the newly created sink to the collection
				m_aEventSinkHelpers.Add(oSink);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes a hook-overwritten subscription and releases the connection point if no sink of
		/// any kind is left.
		/// </summary>
		public void remove_OnHookOverwritten(DNktProcessEvents_OnHookOverwrittenEventHandler d)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((oSink.m_OnHookOverwrittenDelegate != null) && (oSink.m_OnHookOverwrittenDelegate.Equals(d)))
						{
							//found
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
							if (nCount == 1)
							{
								//the container is empty, free the connection point
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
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
		/// Keeps only a weak reference to the source, so the provider does not keep it alive. The
		/// cast throws InvalidCastException if oInstance does not implement
		/// IConnectionPointContainer. No connection point is looked up until the first add_ call.
		/// </summary>
		public DNktProcessEvents_EventProvider(Object oInstance)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)oInstance, false);
		}
        
		public void Dispose()
		{
			// C# does not allow calling Finalize directly, so the finalizer declared in the partial
			// file runs through reflection, as in the spy manager's provider.
			this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Finalization is suppressed after the manual call, so the garbage collector does not
			// run the finalizer a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Weak reference to the COM object that owns the connection points. Init reads its Target
		/// each time a connection point is needed.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// One sink per add_ call, for any event kind. It is null before the first add and after
		/// the last remove, and the lock on this instance guards it.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Non-null exactly while the list exists. The last remove releases it with
		/// Marshal.ReleaseComObject, which decrements the runtime wrapper's reference count.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}
}
