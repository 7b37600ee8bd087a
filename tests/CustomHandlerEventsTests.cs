/*
 * Checks the custom handler event interface that ComRuntime.EventInterface returns over an
 * EventSource. One test raises OnSetup through the source and expects the added handler to get the
 * same hook and process objects. The other test hands OnSetup and OnFunctionCalled to
 * ProviderRules.Check, which runs the shared add, remove and Dispose sequence.
 */
using Jaldavex.Deviare2.Stubs;
using Xunit;

namespace Jaldavex.Deviare2.Tests {
    public class CustomHandlerEventsTests {
        /// <summary>
        /// These are the raised arguments, and Assert.Equal compares the received array with these
        /// same instances.
        /// </summary>
        private readonly NktHook hook = new EngineHook();
        private readonly NktProcess process = new EngineProcess();

        [Fact]
        public void SetupHandlerReceivesTheRaisedObjects() {
            EventSource source = new EventSource(typeof(DNktDvCustomHandlerEvents));
            DNktDvCustomHandlerEvents_Event events = ComRuntime.EventInterface<DNktDvCustomHandlerEvents_Event>(source);
            object[] received = null;
            events.OnSetup += (h, p) => received = new object[] { h, p };

            source.Raise<DNktDvCustomHandlerEvents>(s => s.OnSetup(this.hook, this.process));

            Assert.Equal(new object[] { this.hook, this.process }, received);
        }

        [Fact]
        public void ProviderAddsRemovesAndDisposesSinks() {
            EventSource source = new EventSource(typeof(DNktDvCustomHandlerEvents));
            DNktDvCustomHandlerEvents_Event events = ComRuntime.EventInterface<DNktDvCustomHandlerEvents_Event>(source);
            int[] counts = new int[3];
            // ProviderRules adds the handlers at indexes 0 and 1. The handler at index 2 is never
            // added, only removed, so it has no counter of its own.
            DNktDvCustomHandlerEvents_OnSetupEventHandler[] setup = { (h, p) => counts[0]++, (h, p) => counts[1]++, (h, p) => { } };
            DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler called = (h, p, c) => counts[2]++;

            // OnFunctionCalled is raised with null call info because only the call count in
            // counts[2] matters here.
            ProviderRules.Check(events, counts,
                i => events.OnSetup += setup[i], i => events.OnSetup -= setup[i],
                () => events.OnFunctionCalled += called, () => events.OnFunctionCalled -= called,
                () => source.Raise<DNktDvCustomHandlerEvents>(s => s.OnSetup(this.hook, this.process)),
                () => source.Raise<DNktDvCustomHandlerEvents>(s => s.OnFunctionCalled(this.hook, this.process, null)));
        }
    }
}
