/*
 * Turns .NET event subscriptions into COM connection-point subscriptions on a wrapped COM object.
 * The constructor stores the object's connection point container, and the first add call runs Init
 * to find the connection point and create the list of sink helpers. Each added delegate gets its
 * own sink helper, advised separately and holding its own cookie. A remove call unadvises the
 * first matching helper, and removing the last helper releases the connection point and resets the
 * provider to its uninitialized state.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Jaldavex.Deviare2 {

    [System.Runtime.CompilerServices.CompilerGenerated()]
    internal sealed partial class DNktDvCustomHandlerEvents_EventProvider : DNktDvCustomHandlerEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and reused each time Init runs again after a full teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added delegate; it is null before the first add and after the
        /// last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means Init has not run yet or everything was torn down, and both add
        /// methods test it for that reason.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID;
            tmpIID = new Guid(new byte[] {
					10, 60, 38, 223, 177, 91, 149, 78, 
					176, 19, 7, 181, 26, 3, 121, 111});
            // Asks the source object for the connection point whose interface ID is built from the
            // bytes above.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        
        public void add_OnSetup(DNktDvCustomHandlerEvents_OnSetupEventHandler _delegate) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper is made for every call, so adding the same delegate twice advises
                // twice and needs two removes.
                DNktDvCustomHandlerEvents_SinkHelper _sinkHelper = new DNktDvCustomHandlerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_sinkHelper, out cookie);
                _sinkHelper.m_dwCookie = cookie;
                _sinkHelper.m_OnSetupDelegate = _delegate;
                this.m_aEventSinkHelpers.Add(_sinkHelper);
            }
        }
        
        public void remove_OnSetup(DNktDvCustomHandlerEvents_OnSetupEventHandler _delegate) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        DNktDvCustomHandlerEvents_SinkHelper _sinkHelper = ((DNktDvCustomHandlerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers created for the other event leave this delegate field null, so
                        // the null check skips them; only the first match is removed.
                        if (((_sinkHelper.m_OnSetupDelegate != null) 
                                    && _sinkHelper.m_OnSetupDelegate.Equals(_delegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                            // The count was read before RemoveAt, so a value of 1 means the list
                            // is now empty; releasing the connection point and nulling both fields
                            // makes the next add run Init again.
                            if ((count == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }
        
        public void add_OnFunctionCalled(DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler _delegate) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                DNktDvCustomHandlerEvents_SinkHelper _sinkHelper = new DNktDvCustomHandlerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_sinkHelper, out cookie);
                _sinkHelper.m_dwCookie = cookie;
                _sinkHelper.m_OnFunctionCalledDelegate = _delegate;
                this.m_aEventSinkHelpers.Add(_sinkHelper);
            }
        }
        
        public void remove_OnFunctionCalled(DNktDvCustomHandlerEvents_OnFunctionCalledEventHandler _delegate) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        DNktDvCustomHandlerEvents_SinkHelper _sinkHelper = ((DNktDvCustomHandlerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // This works like the OnSetup removal, matching only helpers that carry an
                        // OnFunctionCalled delegate.
                        if (((_sinkHelper.m_OnFunctionCalledDelegate != null) 
                                    && _sinkHelper.m_OnFunctionCalledDelegate.Equals(_delegate))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                            if ((count == 1)) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }
        
        public DNktDvCustomHandlerEvents_EventProvider(object RCWObject) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(RCWObject));
        }
        
        public void Dispose() {
            // Invokes the instance's non-public Finalize method through reflection, then
            // suppresses finalization so the collector does not run it a second time.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
