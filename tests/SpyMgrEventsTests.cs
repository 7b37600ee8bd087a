/*
 * Checks the spy manager event interface over an EventSource. OnCustomMessage must hand its three
 * objects to the handler unchanged and carry the handler's ref reply back to the raiser.
 * OnProcessStarted and OnProcessTerminated go through ProviderRules.Check.
 */
using Jaldavex.Deviare2.Stubs;
using Xunit;

namespace Jaldavex.Deviare2.Tests {
    public class SpyMgrEventsTests {
        private readonly NktProcess process = new EngineProcess();

        [Fact]
        public void CustomMessageHandlerReceivesTheRaisedObjectsAndItsReplyReachesTheSource() {
            EventSource source = new EventSource(typeof(DNktSpyMgrEvents));
            DNktSpyMgrEvents_Event events = ComRuntime.EventInterface<DNktSpyMgrEvents_Event>(source);
            // These are three distinct plain objects, so the Equal and Same checks pass only on
            // these exact instances.
            object msg = new object(), param = new object(), answer = new object();
            object[] received = null;
            // The parameter types are written out because a lambda with a ref parameter needs
            // them.
            events.OnCustomMessage += (NktProcess p, object m, object a, ref object reply) => {
                received = new[] { p, m, a };
                reply = answer;
            };

            // lpRetVal starts as null. The Raise lambda captures this local by ref, so the
            // handler's assignment shows up here after Raise returns.
            object lpRetVal = null;
            source.Raise<DNktSpyMgrEvents>(s => s.OnCustomMessage(this.process, msg, param, ref lpRetVal));

            Assert.Equal(new[] { this.process, msg, param }, received);
            Assert.Same(answer, lpRetVal);
        }

        [Fact]
        public void ProviderAddsRemovesAndDisposesSinks() {
            EventSource source = new EventSource(typeof(DNktSpyMgrEvents));
            DNktSpyMgrEvents_Event events = ComRuntime.EventInterface<DNktSpyMgrEvents_Event>(source);
            int[] counts = new int[3];
            // Counters 0 and 1 belong to the two started handlers that ProviderRules adds, and
            // counter 2 to the terminated handler. The third started handler is only removed.
            DNktSpyMgrEvents_OnProcessStartedEventHandler[] started = { p => counts[0]++, p => counts[1]++, p => { } };
            DNktSpyMgrEvents_OnProcessTerminatedEventHandler terminated = p => counts[2]++;

            ProviderRules.Check(events, counts,
                i => events.OnProcessStarted += started[i], i => events.OnProcessStarted -= started[i],
                () => events.OnProcessTerminated += terminated, () => events.OnProcessTerminated -= terminated,
                () => source.Raise<DNktSpyMgrEvents>(s => s.OnProcessStarted(this.process)),
                () => source.Raise<DNktSpyMgrEvents>(s => s.OnProcessTerminated(this.process)));
        }
    }
}
