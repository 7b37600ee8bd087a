namespace Jaldavex.Deviare2
{
	/// <summary>
	/// Outgoing event interface of a hook. No provider in this version advises it, so it carries
	/// no IID.
	/// </summary>
	public interface DNktHookEvents
	{
		void OnStateChanged(NktHook hook, NktProcess process, eNktHookState oldState, eNktHookState newState);
		void OnFunctionCalled(NktHook hook, NktProcess process, NktHookCallInfo callInfo);
		void OnHookOverwritten(NktHook hook, NktProcess process);
	}

	public delegate void DNktHookEvents_OnStateChangedEventHandler(NktHook hook, NktProcess process, eNktHookState oldState, eNktHookState newState);
	public delegate void DNktHookEvents_OnFunctionCalledEventHandler(NktHook hook, NktProcess process, NktHookCallInfo callInfo);
	public delegate void DNktHookEvents_OnHookOverwrittenEventHandler(NktHook hook, NktProcess process);
} //namespace Jaldavex.Deviare2
