using System;
using Xunit;

namespace Jaldavex.Deviare2.Tests {
    /// <summary>
    /// One provider's add, remove and Dispose rules, driven through its _Event interface with two
    /// of its events. The first event's handlers are a (0), b (1) and one never added (2); the
    /// second event has one handler. counts holds how often a, b and the second handler ran.
    /// </summary>
    internal static class ProviderRules {
        public static void Check(object events, int[] counts,
                                 Action<int> addFirst, Action<int> removeFirst,
                                 Action addSecond, Action removeSecond,
                                 Action raiseFirst, Action raiseSecond) {
            removeFirst(0);
            addFirst(0);
            addFirst(0);
            addFirst(1);
            removeFirst(2);
            addSecond();

            raiseFirst();
            Assert.Equal(new[] { 2, 1, 0 }, counts);
            raiseSecond();
            Assert.Equal(new[] { 2, 1, 1 }, counts);

            removeFirst(0);
            raiseFirst();
            Assert.Equal(new[] { 3, 2, 1 }, counts);
            removeFirst(0);
            raiseFirst();
            Assert.Equal(new[] { 3, 3, 1 }, counts);

            removeFirst(1);
            Assert.Throws<PlatformNotSupportedException>(removeSecond);
            raiseFirst();
            raiseSecond();
            Assert.Equal(new[] { 3, 3, 1 }, counts);

            addFirst(0);
            addSecond();
            raiseSecond();
            Assert.Equal(new[] { 3, 3, 2 }, counts);
            ((IDisposable)events).Dispose();
            raiseFirst();
            raiseSecond();
            Assert.Equal(new[] { 3, 3, 2 }, counts);
        }
    }
}
