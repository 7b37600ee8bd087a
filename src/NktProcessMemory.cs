/*
 * Member-less interface that INktParam.Memory returns.
 */
namespace Jaldavex.Deviare2 {
    public interface NktProcessMemory {
    }
}
