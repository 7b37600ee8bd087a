/*
 * Declares the managed event view of a COM event source, exposing OnSetup and OnFunctionCalled
 * events whose handler additions and removals go to the event provider class named in the
 * ComEventInterface attribute.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Jaldavex.Deviare2 {
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [System.Runtime.CompilerServices.CompilerGenerated()]
    [ComEventInterface(typeof(DNktDvCustomHandlerEvents), typeof(DNktDvCustomHandlerEvents_EventProvider))]
    public interface DNktDvCustomHandlerEvents_Event {
        
        event DNktDvCustomHandlerEvents_OnSetupEventHandler OnSetup;
        event DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler OnFunctionCalled;
    }
}
