/*
 * Binds a creatable COM class, found by its GUID, that gives managed code read and write access to
 * data held by the native object. Through it, code can evaluate that data into further NktParam
 * objects and reach fields by index or name. It can also read and write strings, get or set single
 * elements by index in many numeric widths, obtain an NktProcessMemory object, and cast to another
 * type by name. Every member is an extern call forwarded to the native object, with results
 * marshalled as BSTR, VARIANT or interface references. A failing HRESULT is raised as an
 * exception.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class <c>NktParamClass</c> implements a CoClass.
    /// </summary>
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("5DA31131-A1AD-40B2-A526-876F61E1DF48")]
    public class NktParamClass : INktParam, NktParam {
        
        /// <summary>
        /// Declared virtual without override, so it hides Object.ToString: a call through an
        /// object-typed variable never reaches this COM method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1003)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ToString();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1004)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetObjectFromDeviareId([InAttribute()] IntPtr devId);
        
        /// <summary>
        /// Evaluate, IndexedEvaluate and FullEvaluate each return an NktParam interface reference,
        /// so a chain of evaluations is built by calling on each returned object in turn.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam Evaluate();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam IndexedEvaluate([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam FullEvaluate();
        
        /// <summary>
        /// indexOrName is marshalled as a VARIANT, so the one parameter can carry either an integer
        /// index or a string name.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(18)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam Field([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object indexOrName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(19)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParamsEnum Fields();
        
        /// <summary>
        /// SpecialName marks this as the getter of a COM property that takes an argument. C# can
        /// declare that only as an indexer, so it is called directly as a method, and the VARIANT
        /// result arrives as a plain object the caller must cast.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(22)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        public virtual extern object get_ValueArray([InAttribute()] int Count);
        
        /// <summary>
        /// Adds a starting index to the same VARIANT-returning getter. Both numbers are plain
        /// 32-bit ints passed unchanged, so any range check happens on the native side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(23)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        public virtual extern object get_ValueArrayAt([InAttribute()] int index, [InAttribute()] int Count);
        
        /// <summary>
        /// ReadString takes no length, while ReadStringN caps the result at maxChars. Both return a
        /// BSTR copied into a managed string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(24)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ReadString();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(25)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ReadStringN([InAttribute()] int maxChars);
        
        /// <summary>
        /// str always crosses as a UTF-16 BSTR whatever isAnsi says, so any conversion to ANSI
        /// happens natively. writeNul defaults to true, so callers that omit it get the terminating
        /// nul written.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(26)]
        public virtual extern void WriteString([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string str, [InAttribute()] bool isAnsi, [InAttribute()] bool writeNul = true);
        
        /// <summary>
        /// The length comes back as a plain int with no error value of its own; a failure shows up
        /// only as an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(27)]
        public virtual extern int StringLength();
        
        /// <summary>
        /// Each get_/set_ pair below shares one DispId, making them the get and put halves of a
        /// single indexed COM property. The managed type fixes the element width, here one signed
        /// byte.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(40)]
        public virtual extern sbyte get_CharValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(40)]
        public virtual extern void set_CharValAt([InAttribute()] int index, [InAttribute()] sbyte pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(41)]
        public virtual extern byte get_ByteValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(41)]
        public virtual extern void set_ByteValAt([InAttribute()] int index, [InAttribute()] byte pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(42)]
        public virtual extern short get_ShortValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(42)]
        public virtual extern void set_ShortValAt([InAttribute()] int index, [InAttribute()] short pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(43)]
        public virtual extern ushort get_UShortValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(43)]
        public virtual extern void set_UShortValAt([InAttribute()] int index, [InAttribute()] ushort pVal);
        
        /// <summary>
        /// LongValAt carries a 32-bit int and LongLongValAt a 64-bit long, so these names do not
        /// match the C# type names.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(44)]
        public virtual extern int get_LongValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(44)]
        public virtual extern void set_LongValAt([InAttribute()] int index, [InAttribute()] int pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(45)]
        public virtual extern uint get_ULongValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(45)]
        public virtual extern void set_ULongValAt([InAttribute()] int index, [InAttribute()] uint pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(46)]
        public virtual extern long get_LongLongValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(46)]
        public virtual extern void set_LongLongValAt([InAttribute()] int index, [InAttribute()] long pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(47)]
        public virtual extern ulong get_ULongLongValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(47)]
        public virtual extern void set_ULongLongValAt([InAttribute()] int index, [InAttribute()] ulong pVal);
        
        /// <summary>
        /// SSizeTValAt and SizeTValAt both use IntPtr, which is 4 bytes in a 32-bit process and 8
        /// in a 64-bit one. IntPtr is signed, so a SizeTValAt value of 0xFFFFFFFF in a 32-bit
        /// process reads as -1 through ToInt32.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(48)]
        public virtual extern IntPtr get_SSizeTValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(48)]
        public virtual extern void set_SSizeTValAt([InAttribute()] int index, [InAttribute()] IntPtr pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(49)]
        public virtual extern IntPtr get_SizeTValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(49)]
        public virtual extern void set_SizeTValAt([InAttribute()] int index, [InAttribute()] IntPtr pVal);
        
        /// <summary>
        /// Float and double are blittable, so they cross as 4- and 8-byte IEEE values with no
        /// conversion.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(50)]
        public virtual extern float get_FloatValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(50)]
        public virtual extern void set_FloatValAt([InAttribute()] int index, [InAttribute()] float pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(51)]
        public virtual extern double get_DoubleValAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(51)]
        public virtual extern void set_DoubleValAt([InAttribute()] int index, [InAttribute()] double pVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(54)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktProcessMemory Memory();
        
        /// <summary>
        /// newType is passed by name as a BSTR. If the native side rejects it with a failing
        /// HRESULT, the call throws instead of returning null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(55)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam CastTo([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string newType);
    }
}
