/*
 * Adapts a COM event interface to .NET delegates: each of the fourteen interface methods checks
 * one public delegate field and, if it is set, calls it with the arguments exactly as received.
 * The fields are the only state, and the class never assigns them after construction. Other code
 * in the same assembly creates the instance and fills in the fields it wants. An event whose field
 * is still null is dropped without error. The integer cookie field is held alongside the
 * delegates, but this class never reads it.
 */
namespace Jaldavex.Deviare2 {
    /// <summary>
    /// FHidden marks the type as hidden in the type library. ClassInterfaceType.None keeps COM from
    /// generating a class interface, so COM clients reach this object only through the
    /// DNktSpyMgrEvents interface it implements.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class DNktSpyMgrEvents_SinkHelper : Jaldavex.Deviare2.DNktSpyMgrEvents {
        
        /// <summary>
        /// Each delegate field pairs with the interface method of the same event name. Null means
        /// no subscriber, and that method returns without doing anything. The fields are public, so
        /// their owner can assign or clear them directly.
        /// </summary>
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomDllLoadEventHandler m_OnCustomDllLoadDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomDllUnloadEventHandler m_OnCustomDllUnloadDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomApiCallEventHandler m_OnCustomApiCallDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnHookStateChangedEventHandler m_OnHookStateChangedDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnFunctionCalledEventHandler m_OnFunctionCalledDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnCreateProcessCallEventHandler m_OnCreateProcessCallDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnLoadLibraryCallEventHandler m_OnLoadLibraryCallDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnFreeLibraryCallEventHandler m_OnFreeLibraryCallDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnProcessStartedEventHandler m_OnProcessStartedDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnProcessTerminatedEventHandler m_OnProcessTerminatedDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnAgentLoadEventHandler m_OnAgentLoadDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnAgentUnloadEventHandler m_OnAgentUnloadDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomMessageEventHandler m_OnCustomMessageDelegate;
        
        public Jaldavex.Deviare2.DNktSpyMgrEvents_OnHookOverwrittenEventHandler m_OnHookOverwrittenDelegate;
        
        /// <summary>
        /// Starts at 0 in the constructor and is neither read nor changed anywhere else in this
        /// class, so any meaning it has is set by the code that owns the instance.
        /// </summary>
        public int m_dwCookie;

        // Methods
        public void OnCustomDllLoad(
                    Jaldavex.Deviare2.NktProcess process,
                    int from,
                    int reason) {
            // Returning early on a null delegate keeps an event with no subscriber from throwing a
            // NullReferenceException back into the COM caller. Every method below follows this
            // same pattern.
            if ((this.m_OnCustomDllLoadDelegate == null)) {
                return;
            }
            this.m_OnCustomDllLoadDelegate(process, from, reason);
        }
        
        public void OnCustomDllUnload(
                    Jaldavex.Deviare2.NktProcess process,
                    int from,
                    int reason) {
            if ((this.m_OnCustomDllUnloadDelegate == null)) {
                return;
            }
            this.m_OnCustomDllUnloadDelegate(process, from, reason);
        }
        
        /// <summary>
        /// Both the API id and its result are forwarded as raw integers, in the order process,
        /// from, apiId, result, without checks.
        /// </summary>
        public void OnCustomApiCall(
                    Jaldavex.Deviare2.NktProcess process,
                    int from,
                    int apiId,
                    int result) {
            if ((this.m_OnCustomApiCallDelegate == null)) {
                return;
            }
            this.m_OnCustomApiCallDelegate(process, from, apiId, result);
        }
        
        public void OnHookStateChanged(
                    Jaldavex.Deviare2.NktHook hook,
                    Jaldavex.Deviare2.NktProcess process,
                    Jaldavex.Deviare2.eNktHookState oldState,
                    Jaldavex.Deviare2.eNktHookState newState) {
            if ((this.m_OnHookStateChangedDelegate == null)) {
                return;
            }
            // oldState and newState are both hook states, passed to the handler in the order received.
            this.m_OnHookStateChangedDelegate(hook, process, oldState, newState);
        }
        
        /// <summary>
        /// callInfo is passed through as the same object reference the caller supplied, so the
        /// handler sees whatever state that object holds.
        /// </summary>
        public void OnFunctionCalled(
                    Jaldavex.Deviare2.NktHook hook,
                    Jaldavex.Deviare2.NktProcess process,
                    Jaldavex.Deviare2.NktHookCallInfo callInfo) {
            if ((this.m_OnFunctionCalledDelegate == null)) {
                return;
            }
            this.m_OnFunctionCalledDelegate(hook, process, callInfo);
        }
        
        /// <summary>
        /// All five arguments, including the two flags, go to the handler in their received order.
        /// This method does not interpret dwCreationFlags or the boolean values.
        /// </summary>
        public void OnCreateProcessCall(
                    Jaldavex.Deviare2.NktProcess process,
                    int dwCreationFlags,
                    int dwReserved,
                    bool unicodeAnsiVersion,
                    bool leaveOutsideDappvdll) {
            if ((this.m_OnCreateProcessCallDelegate == null)) {
                return;
            }
            this.m_OnCreateProcessCallDelegate(process, dwCreationFlags, dwReserved, unicodeAnsiVersion, leaveOutsideDappvdll);
        }
        
        public void OnLoadLibraryCall(
                    Jaldavex.Deviare2.NktProcess process,
                    string libName,
                    object retValue) {
            if ((this.m_OnLoadLibraryCallDelegate == null)) {
                return;
            }
            // retValue arrives as an untyped object and is handed on as is, without conversion.
            this.m_OnLoadLibraryCallDelegate(process, libName, retValue);
        }
        
        /// <summary>
        /// Unlike OnLoadLibraryCall, this event carries no library name, only the process and an
        /// untyped return value, which is passed on unchanged.
        /// </summary>
        public void OnFreeLibraryCall(
                    Jaldavex.Deviare2.NktProcess process,
                    object retValue) {
            if ((this.m_OnFreeLibraryCallDelegate == null)) {
                return;
            }
            this.m_OnFreeLibraryCallDelegate(process, retValue);
        }
        
        /// <summary>
        /// With a single argument, the event reaches the handler as just the process object.
        /// </summary>
        public void OnProcessStarted(Jaldavex.Deviare2.NktProcess process) {
            if ((this.m_OnProcessStartedDelegate == null)) {
                return;
            }
            this.m_OnProcessStartedDelegate(process);
        }
        
        /// <summary>
        /// Mirrors OnProcessStarted: a missing handler drops the event, otherwise the process
        /// object is forwarded.
        /// </summary>
        public void OnProcessTerminated(Jaldavex.Deviare2.NktProcess process) {
            if ((this.m_OnProcessTerminatedDelegate == null)) {
                return;
            }
            this.m_OnProcessTerminatedDelegate(process);
        }
        
        /// <summary>
        /// error is handed over as a plain integer. Nothing here decides between success and
        /// failure, so the handler must check it.
        /// </summary>
        public void OnAgentLoad(
                    Jaldavex.Deviare2.NktProcess process,
                    int error) {
            if ((this.m_OnAgentLoadDelegate == null)) {
                return;
            }
            this.m_OnAgentLoadDelegate(process, error);
        }
        
        public void OnAgentUnload(Jaldavex.Deviare2.NktProcess process) {
            if ((this.m_OnAgentUnloadDelegate == null)) {
                return;
            }
            this.m_OnAgentUnloadDelegate(process);
        }
        
        /// <summary>
        /// msg and param stay typed as object and are not converted before the call.
        /// </summary>
        public void OnCustomMessage(
                    Jaldavex.Deviare2.NktProcess process,
                    object msg,
                    object param,
                    ref object lpRetVal) {
            if ((this.m_OnCustomMessageDelegate == null)) {
                return;
            }
            // lpRetVal is passed by ref, so a value the handler assigns reaches the caller through
            // the interface's ref parameter. When no handler is set, lpRetVal is returned unchanged.
            this.m_OnCustomMessageDelegate(process, msg, param, ref lpRetVal);
        }
        
        /// <summary>
        /// Forwards both the hook and its process in the same order as the interface parameters.
        /// </summary>
        public void OnHookOverwritten(
                    Jaldavex.Deviare2.NktHook hook,
                    Jaldavex.Deviare2.NktProcess process) {
            if ((this.m_OnHookOverwrittenDelegate == null)) {
                return;
            }
            this.m_OnHookOverwrittenDelegate(hook, process);
        }
        
        // Constructors
        internal DNktSpyMgrEvents_SinkHelper() {
            // Setting the cookie to 0 and every delegate to null makes each interface method a
            // no-op until the owner assigns fields. Because the constructor is internal, only code
            // in this assembly can create the sink.
            this.m_dwCookie = 0;
            this.m_OnCustomDllLoadDelegate = null;
            this.m_OnCustomDllUnloadDelegate = null;
            this.m_OnCustomApiCallDelegate = null;
            this.m_OnHookStateChangedDelegate = null;
            this.m_OnFunctionCalledDelegate = null;
            this.m_OnCreateProcessCallDelegate = null;
            this.m_OnLoadLibraryCallDelegate = null;
            this.m_OnFreeLibraryCallDelegate = null;
            this.m_OnProcessStartedDelegate = null;
            this.m_OnProcessTerminatedDelegate = null;
            this.m_OnAgentLoadDelegate = null;
            this.m_OnAgentUnloadDelegate = null;
            this.m_OnCustomMessageDelegate = null;
            this.m_OnHookOverwrittenDelegate = null;
        }
    }
}
