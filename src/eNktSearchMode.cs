/*
 * Int-backed enum that picks the search mode for address lookups.
 */
namespace Jaldavex.Deviare2 {
    public enum eNktSearchMode : int {
    }
}
