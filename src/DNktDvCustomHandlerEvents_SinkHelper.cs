/*
 * Forwards each call of the outgoing interface to the matching delegate field, so one object can
 * be advised on a connection point and route events into .NET handlers; m_dwCookie holds the value
 * that the provider's finalizer hands to Unadvise.
 */
using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2 {
    /// <summary>
    /// Sink advised by DNktDvCustomHandlerEvents_EventProvider; it relays each event to its
    /// delegate, and drops the event while that delegate is null.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DNktDvCustomHandlerEvents_SinkHelper : DNktDvCustomHandlerEvents {
        public int m_dwCookie;
        public DNktDvCustomHandlerEvents_OnSetupEventHandler m_OnSetupDelegate;
        public DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler m_OnFunctionCalledDelegate;

        public void OnSetup(NktHook hook, NktProcess process) {
            if ((this.m_OnSetupDelegate != null)) {
                this.m_OnSetupDelegate(hook, process);
            }
        }

        public void OnFunctionCalled(NktHook hook, NktProcess process, NktHookCallInfo callInfo) {
            if ((this.m_OnFunctionCalledDelegate != null)) {
                this.m_OnFunctionCalledDelegate(hook, process, callInfo);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks, and a new sink drops every event until a
        /// delegate is assigned.
        /// </summary>
        internal DNktDvCustomHandlerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnSetupDelegate = null;
            this.m_OnFunctionCalledDelegate = null;
        }
    }
}
