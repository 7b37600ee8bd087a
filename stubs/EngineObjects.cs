// Stand-in for the engine's COM event source and the runtime's event wiring: the engine's
// process, hook and call-info objects that the events carry. They have no members here.
namespace Jaldavex.Deviare2.Stubs {
    public sealed class EngineProcess : NktProcess {
    }

    public sealed class EngineHook : NktHook {
    }

    public sealed class EngineHookCallInfo : NktHookCallInfo {
    }
}
