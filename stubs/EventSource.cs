// Stand-in for the engine's COM event source and the runtime's event wiring: an engine object
// that serves a connection point for each sink interface that it raises, and raises events to
// the sinks advised on it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Jaldavex.Deviare2.Stubs {
    public sealed class EventSource : IConnectionPointContainer {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, ConnectionPoint> m_connectionPoints = new Dictionary<Guid, ConnectionPoint>();

        /// <summary>
        /// Serves one connection point for each sink interface, under that interface's GUID.
        /// </summary>
        public EventSource(params Type[] sinkInterfaces) {
            foreach (Type sinkInterface in sinkInterfaces) {
                this.m_connectionPoints.Add(sinkInterface.GUID, new ConnectionPoint());
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            ConnectionPoint connectionPoint;
            if (!this.m_connectionPoints.TryGetValue(riid, out connectionPoint)) {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = connectionPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Raises an event as the engine does: calls one method of the sink interface on every sink
        /// advised for it, in the order they were advised. A ref argument that a sink sets comes
        /// back through the caller's lambda.
        /// </summary>
        public void Raise<TSink>(Action<TSink> raise) {
            Guid iid = typeof(TSink).GUID;
            IConnectionPoint connectionPoint;
            this.FindConnectionPoint(ref iid, out connectionPoint);
            foreach (object sink in ((ConnectionPoint)connectionPoint).Sinks()) {
                raise((TSink)sink);
            }
        }
    }
}
