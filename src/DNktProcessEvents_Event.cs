/*
 * Exposes the process events as .NET events; [ComEventInterface] names DNktProcessEvents as the
 * source interface and DNktProcessEvents_EventProvider as the class that ComRuntime.EventInterface
 * instantiates for it.
 */
using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2
{
	/// <summary>
	/// FHidden marks the interface as hidden in type-library browsers.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[System.Runtime.CompilerServices.CompilerGenerated()]
	[ComEventInterface(typeof(DNktProcessEvents), typeof(DNktProcessEvents_EventProvider))]
	public interface DNktProcessEvents_Event
	{
		/// <summary>
		/// One event per DNktProcessEvents method, each typed by that method's delegate.
		/// </summary>
		event DNktProcessEvents_OnCustomDllLoadEventHandler OnCustomDllLoad;
		event DNktProcessEvents_OnCustomDllUnloadEventHandler OnCustomDllUnload;
		event DNktProcessEvents_OnCustomApiCallEventHandler OnCustomApiCall;
		event DNktProcessEvents_OnHookStateChangedEventHandler OnHookStateChanged;
		event DNktProcessEvents_OnFunctionCalledEventHandler OnFunctionCalled;
		event DNktProcessEvents_OnCreateProcessCallEventHandler OnCreateProcessCall;
		event DNktProcessEvents_OnLoadLibraryCallEventHandler OnLoadLibraryCall;
		event DNktProcessEvents_OnFreeLibraryCallEventHandler OnFreeLibraryCall;
		event DNktProcessEvents_OnAgentLoadEventHandler OnAgentLoad;
		event DNktProcessEvents_OnAgentUnloadEventHandler OnAgentUnload;
		event DNktProcessEvents_OnCustomMessageEventHandler OnCustomMessage;
		event DNktProcessEvents_OnHookOverwrittenEventHandler OnHookOverwritten;
	}
}
