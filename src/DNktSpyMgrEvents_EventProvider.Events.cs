/*
 * Gives the spy manager provider its fourteen explicit event accessors and its finalizer. Adding
 * or removing a handler on DNktSpyMgrEvents_Event lands in one of these accessors, which passes
 * the delegate on to the add_ or remove_ method of the same name. The finalizer reads
 * m_ConnectionPoint and m_aEventSinkHelpers, fields shared with the rest of this partial class. It
 * unadvises each listed DNktSpyMgrEvents_SinkHelper by its cookie and then releases the connection
 * point.
 */
namespace Jaldavex.Deviare2 {
    
    
    /// <summary>
    /// The _Event interface's events, each accessor calling its add_ or remove_ method, which C#
    /// does not let implement an event accessor itself.
    /// </summary>
    internal sealed partial class DNktSpyMgrEvents_EventProvider
    {
        
        /// <summary>
        /// An explicit interface event cannot be named as an ordinary member, so callers reach it
        /// only through a DNktSpyMgrEvents_Event reference.
        /// </summary>
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomDllLoadEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnCustomDllLoad
        {
            add { this.add_OnCustomDllLoad(value); }
            remove { this.remove_OnCustomDllLoad(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomDllUnloadEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnCustomDllUnload
        {
            add { this.add_OnCustomDllUnload(value); }
            remove { this.remove_OnCustomDllUnload(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomApiCallEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnCustomApiCall
        {
            add { this.add_OnCustomApiCall(value); }
            remove { this.remove_OnCustomApiCall(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnHookStateChangedEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnHookStateChanged
        {
            add { this.add_OnHookStateChanged(value); }
            remove { this.remove_OnHookStateChanged(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnFunctionCalledEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnFunctionCalled
        {
            add { this.add_OnFunctionCalled(value); }
            remove { this.remove_OnFunctionCalled(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnCreateProcessCallEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnCreateProcessCall
        {
            add { this.add_OnCreateProcessCall(value); }
            remove { this.remove_OnCreateProcessCall(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnLoadLibraryCallEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnLoadLibraryCall
        {
            add { this.add_OnLoadLibraryCall(value); }
            remove { this.remove_OnLoadLibraryCall(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnFreeLibraryCallEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnFreeLibraryCall
        {
            add { this.add_OnFreeLibraryCall(value); }
            remove { this.remove_OnFreeLibraryCall(value); }
        }
        
        /// <summary>
        /// Program's += on OnProcessStarted arrives here and is passed to add_OnProcessStarted.
        /// </summary>
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnProcessStartedEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnProcessStarted
        {
            add { this.add_OnProcessStarted(value); }
            remove { this.remove_OnProcessStarted(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnProcessTerminatedEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnProcessTerminated
        {
            add { this.add_OnProcessTerminated(value); }
            remove { this.remove_OnProcessTerminated(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnAgentLoadEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnAgentLoad
        {
            add { this.add_OnAgentLoad(value); }
            remove { this.remove_OnAgentLoad(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnAgentUnloadEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnAgentUnload
        {
            add { this.add_OnAgentUnload(value); }
            remove { this.remove_OnAgentUnload(value); }
        }
        
        /// <summary>
        /// Program's OnCustomMessage handler, which writes pong into lpRetVal, is passed on to
        /// add_OnCustomMessage through this accessor.
        /// </summary>
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnCustomMessageEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnCustomMessage
        {
            add { this.add_OnCustomMessage(value); }
            remove { this.remove_OnCustomMessage(value); }
        }
        
        event Jaldavex.Deviare2.DNktSpyMgrEvents_OnHookOverwrittenEventHandler Jaldavex.Deviare2.DNktSpyMgrEvents_Event.OnHookOverwritten
        {
            add { this.add_OnHookOverwritten(value); }
            remove { this.remove_OnHookOverwritten(value); }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point. Any exception
        /// is swallowed, since this also runs on the finalizer thread.
        /// </summary>
        ~DNktSpyMgrEvents_EventProvider()
        {
            // Monitor.Enter comes before the try: if acquiring the lock failed, the finally must
            // not call Exit on a monitor this thread does not own.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point skips both the Unadvise loop and the release.
                if ((this.m_ConnectionPoint != null)) {
                    // The count is read once; the loop itself neither adds nor removes list
                    // entries.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); ++index) {
                        // The cast assumes each list entry is a DNktSpyMgrEvents_SinkHelper; any
                        // other type throws, and the catch ends the cleanup.
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Example: with two sinks holding cookies 1 and 2, Unadvise(1) and then
                        // Unadvise(2) run before the release.
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // ReleaseComObject decrements the runtime-callable wrapper's reference count;
                    // it follows the loop because every Unadvise still needs the connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                // Runs on every path out of the try, including a swallowed exception.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
