/*
 * Two COM event sinks relay events into .NET delegates: DNktProcessEvents_SinkHelper implements
 * the process-level event interface and DNktHookEvents_SinkHelper the hook-level one. Each
 * interface method checks its matching public delegate field and, when one is assigned, calls it
 * with the same arguments; otherwise the event is dropped. Both classes start with every delegate
 * null and the cookie at zero. Nothing is forwarded until other code fills the fields, and since
 * the constructors are internal, only code in this assembly can create the sinks.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Jaldavex.Deviare2
{
	/// <summary>
	/// ClassInterfaceType.None keeps COM from generating a class interface, so callers reach the
	/// object only through DNktProcessEvents; FHidden hides the type from type-library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DNktProcessEvents_SinkHelper : DNktProcessEvents
	{
		/// <summary>
		/// Public integer cookie that starts at zero; no method in this class reads it, so its
		/// value is whatever the code holding the sink assigns.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Every event method follows this pattern: the null test keeps an unassigned handler from
		/// raising NullReferenceException back into the calling COM code, and nothing is returned
		/// because the methods are void.
		/// </summary>
		public void OnCustomDllLoad([In]NktProcess process, [In]int from, [In]int reason)
		{
			if(m_OnCustomDllLoadDelegate != null)
			{
				m_OnCustomDllLoadDelegate(process, from, reason);
			}
		}

		public void OnCustomDllUnload([In]NktProcess process, [In]int from, [In]int reason)
		{
			if(m_OnCustomDllUnloadDelegate != null)
			{
				m_OnCustomDllUnloadDelegate(process, from, reason);
			}
		}

		public void OnCustomApiCall([In]NktProcess process, [In]int from, [In]int apiId, [In]int result)
		{
			if(m_OnCustomApiCallDelegate != null)
			{
				m_OnCustomApiCallDelegate(process, from, apiId, result);
			}
		}

		public void OnHookStateChanged([In]NktHook hook, [In]NktProcess process, [In]eNktHookState oldState, [In]eNktHookState newState)
		{
			if(m_OnHookStateChangedDelegate != null)
			{
				m_OnHookStateChangedDelegate(hook, process, oldState, newState);
			}
		}

		public void OnFunctionCalled([In]NktHook hook, [In]NktProcess process, [In]NktHookCallInfo callInfo)
		{
			if(m_OnFunctionCalledDelegate != null)
			{
				m_OnFunctionCalledDelegate(hook, process, callInfo);
			}
		}

		public void OnCreateProcessCall([In]NktProcess process, [In]int dwCreationFlags, [In]int dwReserved, [In]bool unicodeAnsiVersion, [In]bool leaveOutsideDappvdll)
		{
			if(m_OnCreateProcessCallDelegate != null)
			{
				m_OnCreateProcessCallDelegate(process, dwCreationFlags, dwReserved, unicodeAnsiVersion, leaveOutsideDappvdll);
			}
		}

		public void OnLoadLibraryCall([In]NktProcess process, [In]string libName, [In]object retValue)
		{
			if(m_OnLoadLibraryCallDelegate != null)
			{
				m_OnLoadLibraryCallDelegate(process, libName, retValue);
			}
		}

		public void OnFreeLibraryCall([In]NktProcess process, [In]object retValue)
		{
			if(m_OnFreeLibraryCallDelegate != null)
			{
				m_OnFreeLibraryCallDelegate(process, retValue);
			}
		}

		public void OnAgentLoad([In]NktProcess process, [In]int error)
		{
			if(m_OnAgentLoadDelegate != null)
			{
				m_OnAgentLoadDelegate(process, error);
			}
		}

		public void OnAgentUnload([In]NktProcess process)
		{
			if(m_OnAgentUnloadDelegate != null)
			{
				m_OnAgentUnloadDelegate(process);
			}
		}

		/// <summary>
		/// lpRetVal is passed by reference, so a handler can replace it and the new value reaches
		/// the caller; with no handler it keeps whatever the caller supplied.
		/// </summary>
		public void OnCustomMessage([In]NktProcess process, [In]object msg, [In]object param, ref object lpRetVal)
		{
			if(m_OnCustomMessageDelegate != null)
			{
				m_OnCustomMessageDelegate(process, msg, param, ref lpRetVal);
			}
		}

		public void OnHookOverwritten([In]NktHook hook, [In]NktProcess process)
		{
			if(m_OnHookOverwrittenDelegate != null)
			{
				m_OnHookOverwrittenDelegate(hook, process);
			}
		}

		/// <summary>
		/// One delegate slot per event method, named after it; setting a slot back to null makes
		/// that event a no-op again.
		/// </summary>
		public DNktProcessEvents_OnCustomDllLoadEventHandler m_OnCustomDllLoadDelegate;
		public DNktProcessEvents_OnCustomDllUnloadEventHandler m_OnCustomDllUnloadDelegate;
		public DNktProcessEvents_OnCustomApiCallEventHandler m_OnCustomApiCallDelegate;
		public DNktProcessEvents_OnHookStateChangedEventHandler m_OnHookStateChangedDelegate;
		public DNktProcessEvents_OnFunctionCalledEventHandler m_OnFunctionCalledDelegate;
		public DNktProcessEvents_OnCreateProcessCallEventHandler m_OnCreateProcessCallDelegate;
		public DNktProcessEvents_OnLoadLibraryCallEventHandler m_OnLoadLibraryCallDelegate;
		public DNktProcessEvents_OnFreeLibraryCallEventHandler m_OnFreeLibraryCallDelegate;
		public DNktProcessEvents_OnAgentLoadEventHandler m_OnAgentLoadDelegate;
		public DNktProcessEvents_OnAgentUnloadEventHandler m_OnAgentUnloadDelegate;
		public DNktProcessEvents_OnCustomMessageEventHandler m_OnCustomMessageDelegate;
		public DNktProcessEvents_OnHookOverwrittenEventHandler m_OnHookOverwrittenDelegate;

		/// <summary>
		/// Starting every slot at null means each event is ignored until a handler is assigned.
		/// </summary>
		internal DNktProcessEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnCustomDllLoadDelegate = null;
			m_OnCustomDllUnloadDelegate = null;
			m_OnCustomApiCallDelegate = null;
			m_OnHookStateChangedDelegate = null;
			m_OnFunctionCalledDelegate = null;
			m_OnCreateProcessCallDelegate = null;
			m_OnLoadLibraryCallDelegate = null;
			m_OnFreeLibraryCallDelegate = null;
			m_OnAgentLoadDelegate = null;
			m_OnAgentUnloadDelegate = null;
			m_OnCustomMessageDelegate = null;
			m_OnHookOverwrittenDelegate = null;
		}
	}

	/// <summary>
	/// Same relay for the three hook-level events, with the same attributes so COM sees only the
	/// DNktHookEvents interface; its delegates are the hook interface's own handler types, not the
	/// process ones.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DNktHookEvents_SinkHelper : DNktHookEvents
	{
		public int m_dwCookie;

		public void OnStateChanged([In]NktHook hook, [In]NktProcess process, [In]eNktHookState oldState, [In]eNktHookState newState)
		{
			if(m_OnStateChangedDelegate != null)
			{
				m_OnStateChangedDelegate(hook, process, oldState, newState);
			}
		}

		public void OnFunctionCalled([In]NktHook hook, [In]NktProcess process, [In]NktHookCallInfo callInfo)
		{
			if(m_OnFunctionCalledDelegate != null)
			{
				m_OnFunctionCalledDelegate(hook, process, callInfo);
			}
		}

		public void OnHookOverwritten([In]NktHook hook, [In]NktProcess process)
		{
			if(m_OnHookOverwrittenDelegate != null)
			{
				m_OnHookOverwrittenDelegate(hook, process);
			}
		}

		/// <summary>
		/// Each slot feeds the method with the matching name; a null slot silently drops that
		/// event.
		/// </summary>
		public DNktHookEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
		public DNktHookEvents_OnFunctionCalledEventHandler m_OnFunctionCalledDelegate;
		public DNktHookEvents_OnHookOverwrittenEventHandler m_OnHookOverwrittenDelegate;

		internal DNktHookEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
			m_OnFunctionCalledDelegate = null;
			m_OnHookOverwrittenDelegate = null;
		}
	}

} //namespace Jaldavex.Deviare2
