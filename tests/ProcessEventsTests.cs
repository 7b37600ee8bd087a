/*
 * Checks the process event interface over an EventSource that serves DNktProcessEvents. The
 * function-called handler must get the three raised objects unchanged. OnAgentLoad and
 * OnAgentUnload go through ProviderRules.Check.
 */
using Jaldavex.Deviare2.Stubs;
using Xunit;

namespace Jaldavex.Deviare2.Tests {
    public class ProcessEventsTests {
        private readonly NktProcess process = new EngineProcess();

        [Fact]
        public void FunctionCalledHandlerReceivesTheRaisedObjects() {
            EventSource source = new EventSource(typeof(DNktProcessEvents));
            DNktProcessEvents_Event events = ComRuntime.EventInterface<DNktProcessEvents_Event>(source);
            NktHook hook = new EngineHook();
            NktHookCallInfo callInfo = new EngineHookCallInfo();
            object[] received = null;
            // received stays null unless the raise reaches this handler, so a missed raise fails
            // the assertion below.
            events.OnFunctionCalled += (h, p, c) => received = new object[] { h, p, c };

            source.Raise<DNktProcessEvents>(s => s.OnFunctionCalled(hook, this.process, callInfo));

            Assert.Equal(new object[] { hook, this.process, callInfo }, received);
        }

        [Fact]
        public void ProviderAddsRemovesAndDisposesSinks() {
            EventSource source = new EventSource(typeof(DNktProcessEvents));
            DNktProcessEvents_Event events = ComRuntime.EventInterface<DNktProcessEvents_Event>(source);
            int[] counts = new int[3];
            // This matches the layout ProviderRules expects: counters 0 and 1 belong to the two
            // load handlers it adds, and counter 2 to the unload handler. The third load handler
            // is only ever removed.
            DNktProcessEvents_OnAgentLoadEventHandler[] loaded = { (p, e) => counts[0]++, (p, e) => counts[1]++, (p, e) => { } };
            DNktProcessEvents_OnAgentUnloadEventHandler unloaded = p => counts[2]++;

            // OnAgentLoad is raised with 0 as its second argument, and the handlers ignore it.
            ProviderRules.Check(events, counts,
                i => events.OnAgentLoad += loaded[i], i => events.OnAgentLoad -= loaded[i],
                () => events.OnAgentUnload += unloaded, () => events.OnAgentUnload -= unloaded,
                () => source.Raise<DNktProcessEvents>(s => s.OnAgentLoad(this.process, 0)),
                () => source.Raise<DNktProcessEvents>(s => s.OnAgentUnload(this.process)));
        }
    }
}
