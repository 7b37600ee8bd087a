/*
 * Implements the process _Event interface's twelve events explicitly, each accessor handing the
 * delegate to the provider's matching add_ or remove_ method. It also adds a finalizer that undoes
 * the connection: under the object's monitor it calls Unadvise with each listed sink's cookie,
 * then releases the connection point.
 */
namespace Jaldavex.Deviare2
{
	using System;
	using System.Runtime.InteropServices;
	using System.Threading;

	/// <summary>
	/// The _Event interface's events, each accessor calling its add_ or remove_ method, which C#
	/// does not let implement an event accessor itself.
	/// </summary>
	internal sealed partial class DNktProcessEvents_EventProvider
	{
		/// <summary>
		/// Explicit implementation, so these events are reachable only through a
		/// DNktProcessEvents_Event reference, which is how Program uses them.
		/// </summary>
		event DNktProcessEvents_OnCustomDllLoadEventHandler DNktProcessEvents_Event.OnCustomDllLoad
		{
			add { add_OnCustomDllLoad(value); }
			remove { remove_OnCustomDllLoad(value); }
		}

		event DNktProcessEvents_OnCustomDllUnloadEventHandler DNktProcessEvents_Event.OnCustomDllUnload
		{
			add { add_OnCustomDllUnload(value); }
			remove { remove_OnCustomDllUnload(value); }
		}

		event DNktProcessEvents_OnCustomApiCallEventHandler DNktProcessEvents_Event.OnCustomApiCall
		{
			add { add_OnCustomApiCall(value); }
			remove { remove_OnCustomApiCall(value); }
		}

		event DNktProcessEvents_OnHookStateChangedEventHandler DNktProcessEvents_Event.OnHookStateChanged
		{
			add { add_OnHookStateChanged(value); }
			remove { remove_OnHookStateChanged(value); }
		}

		event DNktProcessEvents_OnFunctionCalledEventHandler DNktProcessEvents_Event.OnFunctionCalled
		{
			add { add_OnFunctionCalled(value); }
			remove { remove_OnFunctionCalled(value); }
		}

		event DNktProcessEvents_OnCreateProcessCallEventHandler DNktProcessEvents_Event.OnCreateProcessCall
		{
			add { add_OnCreateProcessCall(value); }
			remove { remove_OnCreateProcessCall(value); }
		}

		event DNktProcessEvents_OnLoadLibraryCallEventHandler DNktProcessEvents_Event.OnLoadLibraryCall
		{
			add { add_OnLoadLibraryCall(value); }
			remove { remove_OnLoadLibraryCall(value); }
		}

		event DNktProcessEvents_OnFreeLibraryCallEventHandler DNktProcessEvents_Event.OnFreeLibraryCall
		{
			add { add_OnFreeLibraryCall(value); }
			remove { remove_OnFreeLibraryCall(value); }
		}

		event DNktProcessEvents_OnAgentLoadEventHandler DNktProcessEvents_Event.OnAgentLoad
		{
			add { add_OnAgentLoad(value); }
			remove { remove_OnAgentLoad(value); }
		}

		event DNktProcessEvents_OnAgentUnloadEventHandler DNktProcessEvents_Event.OnAgentUnload
		{
			add { add_OnAgentUnload(value); }
			remove { remove_OnAgentUnload(value); }
		}

		event DNktProcessEvents_OnCustomMessageEventHandler DNktProcessEvents_Event.OnCustomMessage
		{
			add { add_OnCustomMessage(value); }
			remove { remove_OnCustomMessage(value); }
		}

		event DNktProcessEvents_OnHookOverwrittenEventHandler DNktProcessEvents_Event.OnHookOverwritten
		{
			add { add_OnHookOverwritten(value); }
			remove { remove_OnHookOverwritten(value); }
		}

		/// <summary>
		/// Unadvises every sink still in the list and releases the connection point. Any exception
		/// is swallowed, since this also runs on the finalizer thread.
		/// </summary>
		~DNktProcessEvents_EventProvider()
		{
			// Entered before the try, so the finally never calls Exit for a lock that was not
			// taken.
			Monitor.Enter(this);
			try
			{
				// With no connection point there is nothing to unadvise or release, and the
				// finalizer leaves everything as it is.
				if (m_ConnectionPoint != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						// If a cast or an Unadvise throws, the catch ends the loop, leaving later
						// cookies unadvised and the connection point unreleased.
						DNktProcessEvents_SinkHelper oSink = (DNktProcessEvents_SinkHelper)m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
					}
					// Released only after the loop, since every Unadvise call goes through this
					// connection point.
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Placed in finally so the monitor is released even when an exception was
				// swallowed.
				Monitor.Exit(this);
			}
		}
	}
}
