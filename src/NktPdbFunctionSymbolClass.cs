/*
 * Binds a creatable COM class by its GUID and exposes only the text form and the id lookup the
 * other wrappers here also declare, both as extern calls into the native object.
 */
namespace Jaldavex.Deviare2 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The class <c>NktPdbFunctionSymbolClass</c> implements a CoClass.
    /// </summary>
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("913602A6-9390-4CCA-84F2-7CBB53F46689")]
    public class NktPdbFunctionSymbolClass : INktPdbFunctionSymbol, NktPdbFunctionSymbol {
        
        /// <summary>
        /// Virtual without override, this ToString hides Object.ToString, so only calls made
        /// through this class's type reach the COM method and its BSTR result.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1003)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        public virtual extern string ToString();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1004)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetObjectFromDeviareId([InAttribute()] IntPtr devId);
    }
}
