/*
 * Interface over a list of NktModule items, with positional access through GetAt, First, Last,
 * Next and Previous, lookups by id, name or address, and exported-function lookups; NktModulesEnum
 * inherits it unchanged.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Collections;
    
    
    public interface INktModulesEnum {
        string ToString();
        
        object GetObjectFromDeviareId(IntPtr devId);
        
        NktModule GetAt(int index);
        
        NktModule First();
        
        NktModule Last();
        
        NktModule Next();
        
        NktModule Previous();
        
        NktModule GetByDeviareId(IntPtr devId);
        
        NktModule GetByName(string dllName);
        
        NktModule GetByAddress(IntPtr Addr, eNktSearchMode searchMode);
        
        NktExportedFunction FunctionByName(string dllFunc);
        
        NktExportedFunction FunctionByAddress(IntPtr Addr, eNktSearchMode searchMode);
        
        /// <summary>
        /// A public GetEnumerator lets foreach run over the list.
        /// </summary>
        IEnumerator GetEnumerator();
    }
    
    public interface NktModulesEnum : INktModulesEnum {
    }
}
