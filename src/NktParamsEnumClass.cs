/*
 * Binds a creatable COM class, by its GUID, that gives access to NktParam objects by position, by
 * id, or by stepping with First, Last, Next and Previous. It also supports foreach through
 * IEnumerable. Every member is an extern call into the native object, and errors arrive as
 * exceptions.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class <c>NktParamsEnumClass</c> implements a CoClass.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("51BFF27D-9E5F-47E6-AAB8-76BFD2592F43")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class NktParamsEnumClass : INktParamsEnum, NktParamsEnum, IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1003)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ToString();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1004)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetObjectFromDeviareId([InAttribute()] IntPtr devId);
        
        /// <summary>
        /// The index is a plain int passed straight through, so how its range is checked is up to
        /// the native object; a rejected index surfaces as an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam GetAt([InAttribute()] int index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam First();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam Last();
        
        /// <summary>
        /// Next and Previous take no arguments, so the position they move from lives in the native
        /// object and is shared by every holder of this instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam Next();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam Previous();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern NktParam GetByDeviareId([InAttribute()] IntPtr devId);
        
        /// <summary>
        /// The custom marshaler turns the IEnumVARIANT behind DispId -4, the standard new-enum id,
        /// into a .NET IEnumerator. Items come back as object and must be cast to NktParam.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
