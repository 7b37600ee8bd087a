/*
 * Declares only ToString and GetObjectFromDeviareId; NktPdbFunctionSymbol inherits them without
 * adding members.
 */
namespace Jaldavex.Deviare2 {
    using System;
    
    
    public interface INktPdbFunctionSymbol {
        string ToString();
        
        object GetObjectFromDeviareId(IntPtr devId);
    }
    
    public interface NktPdbFunctionSymbol : INktPdbFunctionSymbol {
    }
}
