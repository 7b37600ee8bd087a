/*
 * Int-backed enum carrying the old and new state in hook state events.
 */
namespace Jaldavex.Deviare2 {
    public enum eNktHookState : int {
    }
}
