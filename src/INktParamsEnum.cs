/*
 * Positional and id-based access to a list of NktParam items, such as the one INktParam.Fields
 * returns; a public GetEnumerator allows foreach, and NktParamsEnum inherits everything.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Collections;
    
    
    public interface INktParamsEnum {
        string ToString();
        
        object GetObjectFromDeviareId(IntPtr devId);
        
        NktParam GetAt(int index);
        
        NktParam First();
        
        NktParam Last();
        
        NktParam Next();
        
        NktParam Previous();
        
        NktParam GetByDeviareId(IntPtr devId);
        
        IEnumerator GetEnumerator();
    }
    
    public interface NktParamsEnum : INktParamsEnum {
    }
}
