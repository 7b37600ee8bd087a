using System;
using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2 {

    /// <summary>
    /// The _Event interface's events, each accessor calling its add_ or remove_ method, which C#
    /// does not let implement an event accessor itself.
    /// </summary>
    internal sealed partial class DNktDvCustomHandlerEvents_EventProvider {
        event DNktDvCustomHandlerEvents_OnSetupEventHandler DNktDvCustomHandlerEvents_Event.OnSetup {
            add { this.add_OnSetup(value); }
            remove { this.remove_OnSetup(value); }
        }
        
        event DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler DNktDvCustomHandlerEvents_Event.OnFunctionCalled {
            add { this.add_OnFunctionCalled(value); }
            remove { this.remove_OnFunctionCalled(value); }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point. Any exception
        /// is swallowed, since this also runs on the finalizer thread.
        /// </summary>
        ~DNktDvCustomHandlerEvents_EventProvider() {
            lock (this) {
                try {
                    if ((this.m_ConnectionPoint != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < count); i = (i + 1)) {
                            DNktDvCustomHandlerEvents_SinkHelper _sinkHelper = ((DNktDvCustomHandlerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            this.m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception) {
                }
            }
        }
    }
}
