/*
 * Connects .NET event handlers to a COM connection point so that calls from the COM source reach
 * managed delegates. Each of the fourteen add methods wraps its handler in a new
 * DNktSpyMgrEvents_SinkHelper, advises that helper on the connection point, and keeps the helper
 * and its cookie in a list. The connection point is fetched lazily from a weakly held container on
 * the first add, and again on the first add after the list has been emptied. Each remove method
 * unadvises the first helper whose field for its event equals the handler; when that was the last
 * helper, it releases the connection point and clears both fields. Adds and removes are serialized
 * by locking the provider instance itself, and Dispose invokes a Finalize method through
 * reflection before suppressing finalization.
 */
namespace Jaldavex.Deviare2 {
    using Jaldavex.Deviare2;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    internal sealed partial class DNktSpyMgrEvents_EventProvider : DNktSpyMgrEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Container passed to the constructor, held weakly so this provider does not keep the COM
        /// object from being collected; it is read only by Init, so it must still be alive when a
        /// first add happens.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One entry per successful add, in add order, each a helper holding a cookie and the
        /// single delegate its add method set. It is null before the first add and after the last
        /// remove, and it is non-null exactly when m_ConnectionPoint is.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point found through the container; null means no sinks are advised, and the
        /// next add calls Init to fetch it again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Fetches the connection point and starts an empty helper list; callers run it under the
        /// instance lock and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            // The 16 bytes go to the Guid byte-array constructor, and the resulting identifier
            // names the outgoing interface asked of the container; changing any byte makes the
            // lookup ask for a different interface.
            System.Guid recTypeID = new System.Guid(new byte[] { 125, 81, 191, 113, 59, 83, 60, 71, 163, 184, 99, 253, 152, 135, 193, 149 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref recTypeID, out tmp);
            // Assigned only after FindConnectionPoint returns, so if that call throws both fields
            // keep their null values and a later add simply tries Init again.
            this.m_ConnectionPoint = tmp;
            // A fresh list replaces the one nulled on the last removal; any helper still
            // referenced elsewhere is no longer tracked.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes a handler for OnCustomDllLoad by advising a new sink helper, connecting first
        /// if needed; every other add method follows the same steps and differs only in which
        /// helper field receives the delegate.
        /// </summary>
        public void add_OnCustomDllLoad(DNktSpyMgrEvents_OnCustomDllLoadEventHandler NewSink)
        {
            // Locks on the provider object itself, so adds and removes on one instance never
            // interleave, and any outside code that locks this instance shares the same lock.
            System.Threading.Monitor.Enter(this);
            try {
                // Null connection point means either no add has run yet or the last helper was
                // removed; in both cases the helper list is null too, so Init must run before the
                // Add below.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper is created for every add, even for a delegate already subscribed,
                // so adding the same handler twice gives two advisements and two list entries that
                // need two removes.
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source as an event sink and returns a cookie
                // that names this connection; Unadvise later needs that same cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is set on the helper, so removes for the other events find null
                // here and skip it.
                sinkHelper.m_OnCustomDllLoadDelegate = NewSink;
                // The helper is recorded only after Advise succeeds; if Advise throws, nothing is
                // added and the finally block still releases the lock.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose OnCustomDllLoad delegate equals the handler; with no
        /// match, or with no list, nothing happens and no exception is raised.
        /// </summary>
        public void remove_OnCustomDllLoad(DNktSpyMgrEvents_OnCustomDllLoadEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is subscribed, so removing is a no-op rather than an
                // error.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is read once before any removal; it bounds the scan and tells whether
                    // the matched helper is the last one, and the loop breaks right after a
                    // removal, so the stale value is never used as a bound again.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate Equals compares target and method, so a handler built again
                        // from the same instance method still matches; helpers added for other
                        // events hold null in this field and are passed over.
                        if (((sinkHelper.m_OnCustomDllLoadDelegate != null) 
                                    && sinkHelper.m_OnCustomDllLoadDelegate.Equals(RemoveSink))) {
                            // The helper leaves the list before Unadvise runs, so the list no
                            // longer refers to it once its connection is being dropped.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: list holds A for OnFunctionCalled and B for
                            // OnCustomDllLoad; removing B reads count 2, skips A on the null
                            // field, removes B and keeps the connection. Removing A later reads
                            // count 1, so the connection point is released.
                            if ((count == 1)) {
                                // Releasing the runtime callable wrapper here and nulling both
                                // fields returns the provider to its unconnected state, so the
                                // next add calls Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, so of two identical subscriptions only the
                            // earlier one is removed per call.
                            break;
                        }
                        // Index advances only when the helper did not match; a match always leaves
                        // through the break, so no entry is skipped after RemoveAt.
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same subscribe steps as add_OnCustomDllLoad, storing the handler in the
        /// OnCustomDllUnload field of its own new helper.
        /// </summary>
        public void add_OnCustomDllUnload(DNktSpyMgrEvents_OnCustomDllUnloadEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy connect, so subscribing to any event after the list was emptied reconnects.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is the only handle remove_OnCustomDllUnload has for
                // dropping this connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCustomDllUnloadDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OnCustomDllUnload delegate equals the handler, using the
        /// same count-once scan and last-helper release as remove_OnCustomDllLoad.
        /// </summary>
        public void remove_OnCustomDllUnload(DNktSpyMgrEvents_OnCustomDllUnloadEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnCustomDllUnloadDelegate != null) 
                                    && sinkHelper.m_OnCustomDllUnloadDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Count is the size before RemoveAt, so 1 means the list is now empty.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnCustomApiCall handler through a new advised helper.
        /// </summary>
        public void add_OnCustomApiCall(DNktSpyMgrEvents_OnCustomApiCallEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs only when disconnected; while connected, all events share the one
                // connection point and one list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                // Each helper is a separate sink on the same connection point, so the COM source
                // calls every advised helper for each event.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCustomApiCallDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one OnCustomApiCall handler, matched by delegate equality on that field
        /// only.
        /// </summary>
        public void remove_OnCustomApiCall(DNktSpyMgrEvents_OnCustomApiCallEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Null-check first, because most helpers in a mixed list carry another
                        // event's delegate and this field is null on them.
                        if (((sinkHelper.m_OnCustomApiCallDelegate != null) 
                                    && sinkHelper.m_OnCustomApiCallDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Releasing happens only when the removed helper was the last entry,
                            // whatever event it belonged to.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnHookStateChanged handler; a second add of the same delegate makes a
        /// second, separate advisement.
        /// </summary>
        public void add_OnHookStateChanged(DNktSpyMgrEvents_OnHookStateChangedEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails here after Init just ran, the connection point stays set with an
                // empty list, and a later add reuses it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnHookStateChangedDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest matching OnHookStateChanged helper and, when the list then becomes
        /// empty, releases the connection point.
        /// </summary>
        public void remove_OnHookStateChanged(DNktSpyMgrEvents_OnHookStateChangedEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnHookStateChangedDelegate != null) 
                                    && sinkHelper.m_OnHookStateChangedDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie stored at add time identifies which of several sinks on
                            // the connection point is dropped.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnFunctionCalled handler by advising a new helper that holds it.
        /// </summary>
        public void add_OnFunctionCalled(DNktSpyMgrEvents_OnFunctionCalledEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is set, which is how remove_OnFunctionCalled tells its helpers
                // apart from those of other events.
                sinkHelper.m_OnFunctionCalledDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper holding an equal OnFunctionCalled delegate; a handler never
        /// added leaves everything unchanged.
        /// </summary>
        public void remove_OnFunctionCalled(DNktSpyMgrEvents_OnFunctionCalledEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnFunctionCalledDelegate != null) 
                                    && sinkHelper.m_OnFunctionCalledDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: three helpers and this one matches, so count is 3 and the
                            // connection point stays; only a list of one triggers the release.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnCreateProcessCall handler through its own advised helper.
        /// </summary>
        public void add_OnCreateProcessCall(DNktSpyMgrEvents_OnCreateProcessCallEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                // Advise runs while the lock is held, so a second add cannot see the helper list
                // before this helper is added.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCreateProcessCallDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OnCreateProcessCall delegate equals the handler.
        /// </summary>
        public void remove_OnCreateProcessCall(DNktSpyMgrEvents_OnCreateProcessCallEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                // Nothing is subscribed when the list is null, so the scan and Unadvise are
                // skipped.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnCreateProcessCallDelegate != null) 
                                    && sinkHelper.m_OnCreateProcessCallDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // After the last removal both fields become null together, keeping the
                            // state that add methods check.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnLoadLibraryCall handler; connecting is deferred to this first add rather
        /// than done in the constructor.
        /// </summary>
        public void add_OnLoadLibraryCall(DNktSpyMgrEvents_OnLoadLibraryCallEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLoadLibraryCallDelegate = NewSink;
                // The list keeps the helper reachable from this provider for as long as it stays
                // subscribed.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the earliest OnLoadLibraryCall helper equal to the handler and unadvises its
        /// cookie.
        /// </summary>
        public void remove_OnLoadLibraryCall(DNktSpyMgrEvents_OnLoadLibraryCallEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnLoadLibraryCallDelegate != null) 
                                    && sinkHelper.m_OnLoadLibraryCallDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Exactly one helper is removed per call even when several match.
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnFreeLibraryCall handler by advising a new helper.
        /// </summary>
        public void add_OnFreeLibraryCall(DNktSpyMgrEvents_OnFreeLibraryCallEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is stored after Advise returns, so during the Advise call this
                // helper has no handler set.
                sinkHelper.m_OnFreeLibraryCallDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one OnFreeLibraryCall helper, matched by delegate equality.
        /// </summary>
        public void remove_OnFreeLibraryCall(DNktSpyMgrEvents_OnFreeLibraryCallEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnFreeLibraryCallDelegate != null) 
                                    && sinkHelper.m_OnFreeLibraryCallDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                // This runs when this removal emptied the list, even if helpers
                                // for other events were removed earlier.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnProcessStarted handler through a new advised helper.
        /// </summary>
        public void add_OnProcessStarted(DNktSpyMgrEvents_OnProcessStartedEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnProcessStartedDelegate = NewSink;
                // Appending keeps add order, which decides which duplicate a later remove finds
                // first.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OnProcessStarted delegate equals the handler.
        /// </summary>
        public void remove_OnProcessStarted(DNktSpyMgrEvents_OnProcessStartedEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnProcessStartedDelegate != null) 
                                    && sinkHelper.m_OnProcessStartedDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With count 1 the list is now empty, so the COM connection point is
                            // released and the provider returns to its unconnected state.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnProcessTerminated handler, connecting first if no connection point is
        /// held.
        /// </summary>
        public void add_OnProcessTerminated(DNktSpyMgrEvents_OnProcessTerminatedEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                // Each cookie is unique to its advisement, so helpers for the same event can be
                // unadvised one at a time.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnProcessTerminatedDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first OnProcessTerminated helper equal to the handler; other events' helpers
        /// are left in place.
        /// </summary>
        public void remove_OnProcessTerminated(DNktSpyMgrEvents_OnProcessTerminatedEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnProcessTerminatedDelegate != null) 
                                    && sinkHelper.m_OnProcessTerminatedDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnAgentLoad handler by advising a new helper.
        /// </summary>
        public void add_OnAgentLoad(DNktSpyMgrEvents_OnAgentLoadEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAgentLoadDelegate = NewSink;
                // Entries are never reordered, only appended here and removed by index in the
                // remove methods.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one OnAgentLoad helper and, if it was the only entry, releases the connection
        /// point.
        /// </summary>
        public void remove_OnAgentLoad(DNktSpyMgrEvents_OnAgentLoadEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnAgentLoadDelegate != null) 
                                    && sinkHelper.m_OnAgentLoadDelegate.Equals(RemoveSink))) {
                            // The index is valid because the scan found the helper at this
                            // position under the same lock.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnAgentUnload handler through its own advised helper.
        /// </summary>
        public void add_OnAgentUnload(DNktSpyMgrEvents_OnAgentUnloadEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAgentUnloadDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OnAgentUnload delegate equals the handler.
        /// </summary>
        public void remove_OnAgentUnload(DNktSpyMgrEvents_OnAgentUnloadEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnAgentUnloadDelegate != null) 
                                    && sinkHelper.m_OnAgentUnloadDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Releasing leaves m_wkConnectionPointContainer untouched, so a later
                            // add can find the connection point again if the container is still
                            // alive.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnCustomMessage handler by advising a new helper.
        /// </summary>
        public void add_OnCustomMessage(DNktSpyMgrEvents_OnCustomMessageEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCustomMessageDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first OnCustomMessage helper equal to the handler, or does nothing if none
        /// matches.
        /// </summary>
        public void remove_OnCustomMessage(DNktSpyMgrEvents_OnCustomMessageEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnCustomMessageDelegate != null) 
                                    && sinkHelper.m_OnCustomMessageDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an OnHookOverwritten handler through a new advised helper, the same steps as
        /// every other add method.
        /// </summary>
        public void add_OnHookOverwritten(DNktSpyMgrEvents_OnHookOverwrittenEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktSpyMgrEvents_SinkHelper sinkHelper = new DNktSpyMgrEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnHookOverwrittenDelegate = NewSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose OnHookOverwritten delegate equals the handler.
        /// </summary>
        public void remove_OnHookOverwritten(DNktSpyMgrEvents_OnHookOverwrittenEventHandler RemoveSink)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    ) {
                        DNktSpyMgrEvents_SinkHelper sinkHelper = ((DNktSpyMgrEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnHookOverwrittenDelegate != null) 
                                    && sinkHelper.m_OnHookOverwrittenDelegate.Equals(RemoveSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: OnHookOverwritten holds the sole helper, so count is 1 and
                            // this removal also releases the connection point.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        ++index;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the source object weakly and connects nothing; the connection point is fetched on
        /// the first add.
        /// </summary>
        public DNktSpyMgrEvents_EventProvider(object ObjectWithConnectionPoints)
        {
            // The cast throws InvalidCastException right away if the object does not implement
            // IConnectionPointContainer; false means the reference does not track the object past
            // finalization.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ObjectWithConnectionPoints)), false);
        }
        
        /// <summary>
        /// Runs a Finalize method through reflection, then stops the garbage collector from running
        /// finalization for this instance again.
        /// </summary>
        public void Dispose()
        {
            // The lookup asks for a non-public instance method named Finalize on the runtime type
            // and invokes it with no arguments on this instance.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after the explicit Finalize call, so that method does not run a second time
            // when the object is collected.
            System.GC.SuppressFinalize(this);
        }
    }
}
