/*
 * Binds a creatable COM class, found by its GUID, whose methods are all extern calls the runtime
 * forwards to the native object. Managed code uses it to look up NktModule objects by position,
 * id, name or address, to step through them with First, Last, Next and Previous, and to find
 * exported functions by name or address. No method keeps PreserveSig, so a failing HRESULT arrives
 * as an exception, not a return code. Because the class also implements IEnumerable, a foreach
 * over it goes through GetEnumerator.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class <c>NktModulesEnumClass</c> implements a CoClass.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("4207729B-B2F5-4628-9885-23C0D0B1935B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class NktModulesEnumClass : INktModulesEnum, NktModulesEnum, IEnumerable {
        
        /// <summary>
        /// Declared virtual without override, so it hides Object.ToString. A call through a
        /// variable typed as object runs the managed Object.ToString, and only a call through this
        /// class's type reaches the COM method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1003)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ToString();
        
        /// <summary>
        /// The result is an IDispatch reference typed only as object, so the caller must cast it.
        /// devId is pointer-sized and follows the process width.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1004)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetObjectFromDeviareId([InAttribute()] IntPtr devId);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule GetAt([InAttribute()] int index);
        
        /// <summary>
        /// None of First, Last, Next or Previous takes an argument, so any position they step from
        /// can only be kept inside the native object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(18)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule First();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(19)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule Last();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(20)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule Next();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(21)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule Previous();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(22)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule GetByDeviareId([InAttribute()] IntPtr devId);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(23)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule GetByName([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string dllName);
        
        /// <summary>
        /// The address goes across as a pointer-sized IntPtr together with an eNktSearchMode value,
        /// and both are input only.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(24)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktModule GetByAddress([InAttribute()] IntPtr Addr, [InAttribute()] eNktSearchMode searchMode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(25)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktExportedFunction FunctionByName([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string dllFunc);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(26)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktExportedFunction FunctionByAddress([InAttribute()] IntPtr Addr, [InAttribute()] eNktSearchMode searchMode);
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT it
        /// returns as a .NET IEnumerator, which is what lets foreach work, and FRestricted hides
        /// the member from late-bound browsers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [DispIdAttribute(-4)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
