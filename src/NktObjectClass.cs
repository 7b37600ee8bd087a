/*
 * Binds a creatable COM class by its GUID that exposes only the two members the other wrappers
 * here also carry: the object's text form and lookup of another object by id.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class <c>NktObjectClass</c> implements a CoClass.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("6C58E03D-ACFF-426F-95AC-56C1FA8B0C73")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class NktObjectClass : INktObject, NktObject {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1003)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ToString();
        
        /// <summary>
        /// Returns an IDispatch reference with no static type, so callers cast it. The ToString
        /// above hides Object.ToString and runs only when called through this type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1004)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetObjectFromDeviareId([InAttribute()] IntPtr devId);
    }
}
