/*
 * Declares the spy manager's outgoing event interface, fourteen methods in all, and one delegate
 * type per method with matching parameters. It carries the twelve DNktProcessEvents methods with
 * identical signatures and in the same order, plus OnProcessStarted and OnProcessTerminated.
 */
namespace Jaldavex.Deviare2 {
    /// <summary>
    /// Outgoing event interface of the spy manager. Its GUID is the IID that
    /// DNktSpyMgrEvents_EventProvider.Init looks up on the event source.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("71BF517D-533B-473C-A3B8-63FD9887C195")]
    public interface DNktSpyMgrEvents {
        
        /// <summary>
        /// Method order sets the slot of each call on this IID when the interface is exposed to
        /// COM, so inserting a method here shifts every later slot.
        /// </summary>
        void OnCustomDllLoad(Jaldavex.Deviare2.NktProcess process, int from, int reason);
        
        void OnCustomDllUnload(Jaldavex.Deviare2.NktProcess process, int from, int reason);
        
        void OnCustomApiCall(Jaldavex.Deviare2.NktProcess process, int from, int apiId, int result);
        
        void OnHookStateChanged(Jaldavex.Deviare2.NktHook hook, Jaldavex.Deviare2.NktProcess process, Jaldavex.Deviare2.eNktHookState oldState, Jaldavex.Deviare2.eNktHookState newState);
        
        void OnFunctionCalled(Jaldavex.Deviare2.NktHook hook, Jaldavex.Deviare2.NktProcess process, Jaldavex.Deviare2.NktHookCallInfo callInfo);
        
        void OnCreateProcessCall(Jaldavex.Deviare2.NktProcess process, int dwCreationFlags, int dwReserved, bool unicodeAnsiVersion, bool leaveOutsideDappvdll);
        
        /// <summary>
        /// Program raises this with retValue set to null, and its handler reads only libName.
        /// </summary>
        void OnLoadLibraryCall(Jaldavex.Deviare2.NktProcess process, string libName, object retValue);
        
        void OnFreeLibraryCall(Jaldavex.Deviare2.NktProcess process, object retValue);
        
        /// <summary>
        /// Takes a single process argument; Program attaches a handler to this event and raises it
        /// first.
        /// </summary>
        void OnProcessStarted(Jaldavex.Deviare2.NktProcess process);
        
        /// <summary>
        /// Only this interface and its delegates carry the terminated event; DNktProcessEvents has
        /// no counterpart.
        /// </summary>
        void OnProcessTerminated(Jaldavex.Deviare2.NktProcess process);
        
        void OnAgentLoad(Jaldavex.Deviare2.NktProcess process, int error);
        
        void OnAgentUnload(Jaldavex.Deviare2.NktProcess process);
        
        /// <summary>
        /// A by-reference lpRetVal lets a handler answer: in Program, reply goes in as null and
        /// comes back as pong.
        /// </summary>
        void OnCustomMessage(Jaldavex.Deviare2.NktProcess process, object msg, object param, ref object lpRetVal);
        
        void OnHookOverwritten(Jaldavex.Deviare2.NktHook hook, Jaldavex.Deviare2.NktProcess process);
    }
    
    /// <summary>
    /// Every delegate here copies its method's parameter list, so the spy manager sink can forward
    /// arguments unchanged; the names differ from those of the process delegates, which makes them
    /// separate types.
    /// </summary>
    public delegate void DNktSpyMgrEvents_OnCustomDllLoadEventHandler(Jaldavex.Deviare2.NktProcess process, int from, int reason);
    
    public delegate void DNktSpyMgrEvents_OnCustomDllUnloadEventHandler(Jaldavex.Deviare2.NktProcess process, int from, int reason);
    
    public delegate void DNktSpyMgrEvents_OnCustomApiCallEventHandler(Jaldavex.Deviare2.NktProcess process, int from, int apiId, int result);
    
    public delegate void DNktSpyMgrEvents_OnHookStateChangedEventHandler(Jaldavex.Deviare2.NktHook hook, Jaldavex.Deviare2.NktProcess process, Jaldavex.Deviare2.eNktHookState oldState, Jaldavex.Deviare2.eNktHookState newState);
    
    public delegate void DNktSpyMgrEvents_OnFunctionCalledEventHandler(Jaldavex.Deviare2.NktHook hook, Jaldavex.Deviare2.NktProcess process, Jaldavex.Deviare2.NktHookCallInfo callInfo);
    
    public delegate void DNktSpyMgrEvents_OnCreateProcessCallEventHandler(Jaldavex.Deviare2.NktProcess process, int dwCreationFlags, int dwReserved, bool unicodeAnsiVersion, bool leaveOutsideDappvdll);
    
    public delegate void DNktSpyMgrEvents_OnLoadLibraryCallEventHandler(Jaldavex.Deviare2.NktProcess process, string libName, object retValue);
    
    public delegate void DNktSpyMgrEvents_OnFreeLibraryCallEventHandler(Jaldavex.Deviare2.NktProcess process, object retValue);
    
    public delegate void DNktSpyMgrEvents_OnProcessStartedEventHandler(Jaldavex.Deviare2.NktProcess process);
    
    public delegate void DNktSpyMgrEvents_OnProcessTerminatedEventHandler(Jaldavex.Deviare2.NktProcess process);
    
    public delegate void DNktSpyMgrEvents_OnAgentLoadEventHandler(Jaldavex.Deviare2.NktProcess process, int error);
    
    public delegate void DNktSpyMgrEvents_OnAgentUnloadEventHandler(Jaldavex.Deviare2.NktProcess process);
    
    /// <summary>
    /// The ref on lpRetVal is kept in the delegate too, otherwise the handler's answer could not
    /// leave it.
    /// </summary>
    public delegate void DNktSpyMgrEvents_OnCustomMessageEventHandler(Jaldavex.Deviare2.NktProcess process, object msg, object param, ref object lpRetVal);
    
    public delegate void DNktSpyMgrEvents_OnHookOverwrittenEventHandler(Jaldavex.Deviare2.NktHook hook, Jaldavex.Deviare2.NktProcess process);
}
