/*
 * Covers two edge cases across the three event interfaces. In the first, the source serves no
 * connection point, so each add must fail with the COM error CONNECT_E_NOCONNECTION that
 * EventSource.FindConnectionPoint throws. Removing the same handlers afterwards must then pass
 * without error. In the second, a custom message is raised with no handler added for it, and the
 * ref reply must come back as the very object the raiser passed.
 */
using System;
using System.Runtime.InteropServices;
using Jaldavex.Deviare2.Stubs;
using Xunit;

namespace Jaldavex.Deviare2.Tests {
    public class ProvidersTests {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        [Fact]
        public void AddingAHandlerOnASourceWithoutTheProvidersIidThrowsAndAttachesNothing() {
            // With no sink interfaces given, FindConnectionPoint throws for every GUID.
            EventSource source = new EventSource();
            DNktSpyMgrEvents_Event spyManager = ComRuntime.EventInterface<DNktSpyMgrEvents_Event>(source);
            DNktProcessEvents_Event process = ComRuntime.EventInterface<DNktProcessEvents_Event>(source);
            DNktDvCustomHandlerEvents_Event customHandler = ComRuntime.EventInterface<DNktDvCustomHandlerEvents_Event>(source);
            DNktSpyMgrEvents_OnProcessStartedEventHandler started = p => { };
            DNktProcessEvents_OnAgentUnloadEventHandler unloaded = p => { };
            DNktDvCustomHandlerEvents_OnSetupEventHandler setup = (h, p) => { };

            // The adds run twice, so the second round shows that a failed first add leaves nothing
            // that changes the outcome.
            for (int attempt = 0; attempt < 2; attempt++) {
                Assert.Equal(CONNECT_E_NOCONNECTION, Assert.Throws<COMException>(() => spyManager.OnProcessStarted += started).HResult);
                Assert.Equal(CONNECT_E_NOCONNECTION, Assert.Throws<COMException>(() => process.OnAgentUnload += unloaded).HResult);
                Assert.Equal(CONNECT_E_NOCONNECTION, Assert.Throws<COMException>(() => customHandler.OnSetup += setup).HResult);
            }
            // None of these handlers was ever attached, and the test fails if any of these
            // removals throws.
            spyManager.OnProcessStarted -= started;
            process.OnAgentUnload -= unloaded;
            customHandler.OnSetup -= setup;
        }

        [Fact]
        public void CustomMessageWithNoHandlerLeavesTheReplyAsTheSourcePassedIt() {
            NktProcess engineProcess = new EngineProcess();
            object passed = new object();
            object spyManagerReply = passed, processReply = passed;
            EventSource spyManagerSource = new EventSource(typeof(DNktSpyMgrEvents));
            DNktSpyMgrEvents_Event spyManager = ComRuntime.EventInterface<DNktSpyMgrEvents_Event>(spyManagerSource);
            // Only OnProcessStarted gets a handler, so OnCustomMessage is raised with none added
            // for it.
            spyManager.OnProcessStarted += p => { };
            EventSource processSource = new EventSource(typeof(DNktProcessEvents));
            DNktProcessEvents_Event process = ComRuntime.EventInterface<DNktProcessEvents_Event>(processSource);
            process.OnAgentUnload += p => { };

            spyManagerSource.Raise<DNktSpyMgrEvents>(s => s.OnCustomMessage(engineProcess, 1, 2, ref spyManagerReply));
            processSource.Raise<DNktProcessEvents>(s => s.OnCustomMessage(engineProcess, 1, 2, ref processReply));

            Assert.Same(passed, spyManagerReply);
            Assert.Same(passed, processReply);
            // These calls keep both event interfaces reachable up to this point, past both raises.
            GC.KeepAlive(spyManager);
            GC.KeepAlive(process);
        }
    }
}
