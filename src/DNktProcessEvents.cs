/*
 * Declares the process's outgoing event interface and one delegate type per method, each delegate
 * matching its method's parameters so a sink can pass arguments straight through.
 */
using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2
{
	/// <summary>
	/// Outgoing event interface of a process. Its GUID is the IID that
	/// DNktProcessEvents_EventProvider.Init looks up on the event source.
	/// </summary>
	[Guid("07F5FFF7-4801-41C5-827F-91198104D81D")]
	public interface DNktProcessEvents
	{
		/// <summary>
		/// Declaration order fixes each method's slot when this interface is exposed to COM, so
		/// reordering or inserting methods changes what callers bound to this IID reach.
		/// </summary>
		void OnCustomDllLoad(NktProcess process, int from, int reason);
		void OnCustomDllUnload(NktProcess process, int from, int reason);
		void OnCustomApiCall(NktProcess process, int from, int apiId, int result);
		void OnHookStateChanged(NktHook hook, NktProcess process, eNktHookState oldState, eNktHookState newState);
		/// <summary>
		/// Same signature as the spy manager's and the custom handler's OnFunctionCalled, so one
		/// handler method can serve all three.
		/// </summary>
		void OnFunctionCalled(NktHook hook, NktProcess process, NktHookCallInfo callInfo);
		void OnCreateProcessCall(NktProcess process, int dwCreationFlags, int dwReserved, bool unicodeAnsiVersion, bool leaveOutsideDappvdll);
		void OnLoadLibraryCall(NktProcess process, string libName, object retValue);
		void OnFreeLibraryCall(NktProcess process, object retValue);
		void OnAgentLoad(NktProcess process, int error);
		void OnAgentUnload(NktProcess process);
		/// <summary>
		/// lpRetVal is passed by reference, so the value a handler stores in it is what the raiser
		/// sees after the call returns.
		/// </summary>
		void OnCustomMessage(NktProcess process, object msg, object param, ref object lpRetVal);
		void OnHookOverwritten(NktHook hook, NktProcess process);
	}

	/// <summary>
	/// Delegate types stay distinct even where signatures match, so a handler is attached through
	/// method-group conversion rather than by passing one delegate instance between events.
	/// </summary>
	public delegate void DNktProcessEvents_OnCustomDllLoadEventHandler(NktProcess process, int from, int reason);
	public delegate void DNktProcessEvents_OnCustomDllUnloadEventHandler(NktProcess process, int from, int reason);
	public delegate void DNktProcessEvents_OnCustomApiCallEventHandler(NktProcess process, int from, int apiId, int result);
	public delegate void DNktProcessEvents_OnHookStateChangedEventHandler(NktHook hook, NktProcess process, eNktHookState oldState, eNktHookState newState);
	public delegate void DNktProcessEvents_OnFunctionCalledEventHandler(NktHook hook, NktProcess process, NktHookCallInfo callInfo);
	public delegate void DNktProcessEvents_OnCreateProcessCallEventHandler(NktProcess process, int dwCreationFlags, int dwReserved, bool unicodeAnsiVersion, bool leaveOutsideDappvdll);
	public delegate void DNktProcessEvents_OnLoadLibraryCallEventHandler(NktProcess process, string libName, object retValue);
	public delegate void DNktProcessEvents_OnFreeLibraryCallEventHandler(NktProcess process, object retValue);
	public delegate void DNktProcessEvents_OnAgentLoadEventHandler(NktProcess process, int error);
	public delegate void DNktProcessEvents_OnAgentUnloadEventHandler(NktProcess process);
	/// <summary>
	/// Keeps ref on lpRetVal so the handler's assignment reaches the sink's caller.
	/// </summary>
	public delegate void DNktProcessEvents_OnCustomMessageEventHandler(NktProcess process, object msg, object param, ref object lpRetVal);
	public delegate void DNktProcessEvents_OnHookOverwrittenEventHandler(NktHook hook, NktProcess process);
} //namespace Jaldavex.Deviare2
