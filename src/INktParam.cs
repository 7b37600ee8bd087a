/*
 * Interface over a parameter value: evaluation and field access that return further NktParam or
 * NktParamsEnum objects, string reads and writes, typed element reads and writes by index, memory
 * access and a cast by type name; NktParam inherits it unchanged.
 */
namespace Jaldavex.Deviare2 {
    using System;
    
    
    public interface INktParam {
        string ToString();
        
        object GetObjectFromDeviareId(IntPtr devId);
        
        NktParam Evaluate();
        
        NktParam IndexedEvaluate(int index);
        
        NktParam FullEvaluate();
        
        NktParam Field(object indexOrName);
        
        NktParamsEnum Fields();
        
        /// <summary>
        /// The get_ and set_ names here are ordinary methods, not an indexed property, so callers
        /// write get_LongValAt(i) rather than using an indexer.
        /// </summary>
        object get_ValueArray(int Count);
        
        object get_ValueArrayAt(int index, int Count);
        
        string ReadString();
        
        string ReadStringN(int maxChars);
        
        /// <summary>
        /// writeNul defaults to true; the default is compiled into each caller, so changing it
        /// affects only callers that are recompiled.
        /// </summary>
        void WriteString(string str, bool isAnsi, bool writeNul = true);
        
        int StringLength();
        
        sbyte get_CharValAt(int index);
        
        void set_CharValAt(int index, sbyte pVal);
        
        byte get_ByteValAt(int index);
        
        void set_ByteValAt(int index, byte pVal);
        
        short get_ShortValAt(int index);
        
        void set_ShortValAt(int index, short pVal);
        
        ushort get_UShortValAt(int index);
        
        void set_UShortValAt(int index, ushort pVal);
        
        int get_LongValAt(int index);
        
        void set_LongValAt(int index, int pVal);
        
        uint get_ULongValAt(int index);
        
        void set_ULongValAt(int index, uint pVal);
        
        long get_LongLongValAt(int index);
        
        void set_LongLongValAt(int index, long pVal);
        
        ulong get_ULongLongValAt(int index);
        
        void set_ULongLongValAt(int index, ulong pVal);
        
        /// <summary>
        /// IntPtr is pointer-sized, so these values are four bytes in a 32-bit process and eight in
        /// a 64-bit one.
        /// </summary>
        IntPtr get_SSizeTValAt(int index);
        
        void set_SSizeTValAt(int index, IntPtr pVal);
        
        IntPtr get_SizeTValAt(int index);
        
        void set_SizeTValAt(int index, IntPtr pVal);
        
        float get_FloatValAt(int index);
        
        void set_FloatValAt(int index, float pVal);
        
        double get_DoubleValAt(int index);
        
        void set_DoubleValAt(int index, double pVal);
        
        NktProcessMemory Memory();
        
        NktParam CastTo(string newType);
    }
    
    public interface NktParam : INktParam {
    }
}
