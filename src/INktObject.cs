/*
 * INktObject declares ToString and id lookup; NktObject inherits both unchanged.
 */
namespace Jaldavex.Deviare2 {
    using System;
    
    
    public interface INktObject {
        string ToString();
        
        object GetObjectFromDeviareId(IntPtr devId);
    }
    
    public interface NktObject : INktObject {
    }
}
