/*
 * Member-less interface returned by INktModulesEnum's item and lookup methods.
 */
namespace Jaldavex.Deviare2 {
    public interface NktModule {
    }
}
