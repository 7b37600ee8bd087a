// Stand-in for the engine's COM event source and the runtime's event wiring: one connection
// point of an EventSource, which keeps the sinks advised on it under their cookies.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Jaldavex.Deviare2.Stubs {
    public sealed class ConnectionPoint : IConnectionPoint {
        private readonly SortedDictionary<int, object> m_sinks = new SortedDictionary<int, object>();
        private int m_lastCookie;

        public void Advise(object pUnkSink, out int pdwCookie) {
            lock (this.m_sinks) {
                pdwCookie = ++this.m_lastCookie;
                this.m_sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie) {
            lock (this.m_sinks) {
                if (!this.m_sinks.Remove(dwCookie)) {
                    throw new COMException("No sink is advised under cookie " + dwCookie, EventSource.CONNECT_E_NOCONNECTION);
                }
            }
        }

        public void GetConnectionInterface(out Guid pIID) {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The sinks advised now, in cookie order; a copy, so a sink may unadvise while an event
        /// is raised.
        /// </summary>
        internal object[] Sinks() {
            lock (this.m_sinks) {
                return new List<object>(this.m_sinks.Values).ToArray();
            }
        }
    }
}
