/*
 * Presents the spy manager's outgoing calls as fourteen .NET events; ComRuntime.EventInterface
 * reads the [ComEventInterface] pairing with DNktSpyMgrEvents_EventProvider to build the object
 * that Program attaches handlers to.
 */
using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2 {
    /// <summary>
    /// Hidden from type-library browsing, but not from .NET code.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [System.Runtime.CompilerServices.CompilerGenerated()]
    [ComEventInterface(typeof(DNktSpyMgrEvents), typeof(DNktSpyMgrEvents_EventProvider))]
    public interface DNktSpyMgrEvents_Event {
        
        event DNktSpyMgrEvents_OnCustomDllLoadEventHandler OnCustomDllLoad;
        event DNktSpyMgrEvents_OnCustomDllUnloadEventHandler OnCustomDllUnload;
        event DNktSpyMgrEvents_OnCustomApiCallEventHandler OnCustomApiCall;
        event DNktSpyMgrEvents_OnHookStateChangedEventHandler OnHookStateChanged;
        event DNktSpyMgrEvents_OnFunctionCalledEventHandler OnFunctionCalled;
        event DNktSpyMgrEvents_OnCreateProcessCallEventHandler OnCreateProcessCall;
        event DNktSpyMgrEvents_OnLoadLibraryCallEventHandler OnLoadLibraryCall;
        event DNktSpyMgrEvents_OnFreeLibraryCallEventHandler OnFreeLibraryCall;
        /// <summary>
        /// Program adds its OnProcessStarted, OnLoadLibraryCall and OnCustomMessage handlers
        /// through these events.
        /// </summary>
        event DNktSpyMgrEvents_OnProcessStartedEventHandler OnProcessStarted;
        event DNktSpyMgrEvents_OnProcessTerminatedEventHandler OnProcessTerminated;
        event DNktSpyMgrEvents_OnAgentLoadEventHandler OnAgentLoad;
        event DNktSpyMgrEvents_OnAgentUnloadEventHandler OnAgentUnload;
        event DNktSpyMgrEvents_OnCustomMessageEventHandler OnCustomMessage;
        event DNktSpyMgrEvents_OnHookOverwrittenEventHandler OnHookOverwritten;
    }
}
