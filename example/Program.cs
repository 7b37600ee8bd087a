/*
 * Wires .NET handlers to three event sources through ComRuntime.EventInterface, which builds the
 * provider named by each _Event interface's [ComEventInterface] attribute over the source.
 * Handlers are added with += on that interface, whose explicit accessors hand them to the
 * provider's add_ methods, and each source then raises events through Raise. The custom handler
 * section attaches two OnSetup handlers, removes one by the same delegate instance and raises
 * again. It then disposes the provider through IDisposable.
 */
using System;
using Jaldavex.Deviare2.Stubs;

namespace Jaldavex.Deviare2.Example {
    /// <summary>
    /// Attaches .NET handlers to the three event sources, played here by the stand-in engine in
    /// stubs/, raises events and prints what each handler received.
    /// </summary>
    internal static class Program {
        private static void Main() {
            // The same process, hook and call-info objects are passed to every raise below.
            NktProcess process = new EngineProcess();
            NktHook hook = new EngineHook();
            NktHookCallInfo callInfo = new EngineHookCallInfo();

            EventSource spyManager = new EventSource(typeof(DNktSpyMgrEvents));
            // Each call creates a new provider, with the source object as its constructor
            // argument.
            DNktSpyMgrEvents_Event spyManagerEvents = ComRuntime.EventInterface<DNktSpyMgrEvents_Event>(spyManager);
            spyManagerEvents.OnProcessStarted += OnProcessStarted;
            spyManagerEvents.OnLoadLibraryCall += OnLoadLibraryCall;
            spyManagerEvents.OnCustomMessage += OnCustomMessage;
            spyManager.Raise<DNktSpyMgrEvents>(s => s.OnProcessStarted(process));
            spyManager.Raise<DNktSpyMgrEvents>(s => s.OnLoadLibraryCall(process, "advapi32.dll", null));
            object reply = null;
            // reply starts as null and is passed by ref, so whatever a handler assigns to lpRetVal
            // is what the next line prints; OnCustomMessage assigns pong.
            spyManager.Raise<DNktSpyMgrEvents>(s => s.OnCustomMessage(process, "ping", 7, ref reply));
            Console.WriteLine("spy manager got the reply: " + reply);

            EventSource processSource = new EventSource(typeof(DNktProcessEvents));
            DNktProcessEvents_Event processEvents = ComRuntime.EventInterface<DNktProcessEvents_Event>(processSource);
            processEvents.OnFunctionCalled += OnFunctionCalled;
            processSource.Raise<DNktProcessEvents>(s => s.OnFunctionCalled(hook, process, callInfo));

            EventSource customHandler = new EventSource(typeof(DNktDvCustomHandlerEvents));
            DNktDvCustomHandlerEvents_Event customHandlerEvents = ComRuntime.EventInterface<DNktDvCustomHandlerEvents_Event>(customHandler);
            // Kept in locals because removing a handler needs an equal delegate, and a second copy
            // of the same lambda would not compare equal.
            DNktDvCustomHandlerEvents_OnSetupEventHandler first = (h, p) => Console.WriteLine("custom handler OnSetup, first handler: hook " + h + ", process " + p);
            DNktDvCustomHandlerEvents_OnSetupEventHandler second = (h, p) => Console.WriteLine("custom handler OnSetup, second handler: hook " + h + ", process " + p);
            customHandlerEvents.OnSetup += first;
            customHandlerEvents.OnSetup += second;
            customHandler.Raise<DNktDvCustomHandlerEvents>(s => s.OnSetup(hook, process));

            customHandlerEvents.OnSetup -= first;
            Console.WriteLine("removed the first OnSetup handler");
            // Only the second handler is still attached, so only its line is expected.
            customHandler.Raise<DNktDvCustomHandlerEvents>(s => s.OnSetup(hook, process));

            ((IDisposable)customHandlerEvents).Dispose();
            Console.WriteLine("disposed the custom handler's provider");
        }

        private static void OnProcessStarted(NktProcess process) {
            Console.WriteLine("spy manager OnProcessStarted: process " + process);
        }

        private static void OnLoadLibraryCall(NktProcess process, string libName, object retValue) {
            Console.WriteLine("spy manager OnLoadLibraryCall: libName " + libName);
        }

        private static void OnCustomMessage(NktProcess process, object msg, object param, ref object lpRetVal) {
            Console.WriteLine("spy manager OnCustomMessage: msg " + msg + ", param " + param);
            // The assignment travels back through the ref parameter to the caller of Raise.
            lpRetVal = "pong";
        }

        private static void OnFunctionCalled(NktHook hook, NktProcess process, NktHookCallInfo callInfo) {
            Console.WriteLine("process OnFunctionCalled: hook " + hook + ", process " + process + ", callInfo " + callInfo);
        }
    }
}
