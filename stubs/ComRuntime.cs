// Stand-in for the engine's COM event source and the runtime's event wiring: the COM runtime's
// part, which creates an event provider when a handler is added through an _Event interface.
using System;
using System.Runtime.InteropServices;

namespace Jaldavex.Deviare2.Stubs {
    public static class ComRuntime {
        /// <summary>
        /// Does what the COM runtime does when a handler is added to an event source's _Event
        /// interface: reads [ComEventInterface] from that interface, creates its provider over the
        /// source, and hands the provider back as the interface.
        /// </summary>
        public static TEvent EventInterface<TEvent>(object eventSource) {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvent), typeof(ComEventInterfaceAttribute));
            if (attribute == null) {
                throw new InvalidCastException(typeof(TEvent) + " carries no [ComEventInterface]");
            }
            return (TEvent)Activator.CreateInstance(attribute.EventProvider, eventSource);
        }
    }
}
