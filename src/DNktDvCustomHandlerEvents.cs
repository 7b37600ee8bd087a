using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2 {
    /// <summary>
    /// Outgoing event interface of a custom handler. Its GUID is the IID that
    /// DNktDvCustomHandlerEvents_EventProvider.Init looks up on the event source.
    /// </summary>
    [Guid("DF263C0A-5BB1-4E95-B013-07B51A03796F")]
    public interface DNktDvCustomHandlerEvents {
        void OnSetup(NktHook hook, NktProcess process);
        void OnFunctionCalled(NktHook hook, NktProcess process, NktHookCallInfo callInfo);
    }

    public delegate void DNktDvCustomHandlerEvents_OnSetupEventHandler(NktHook hook, NktProcess process);
    public delegate void DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler(NktHook hook, NktProcess process, NktHookCallInfo callInfo);
}
