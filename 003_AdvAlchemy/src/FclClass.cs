namespace AdvAlchemy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The Fcl class is used to interact with a catalog file.  
    ///new Fcl() is equivalent to new FclClass().
    ///</summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("01934B13-55D7-4E26-984B-80BE91B12591")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class FclClass : IFcl, Fcl
    {
        
        /// <summary>
        ///Verifies the tag against the tag stored in the Fcl instance.
        ///The Tag uniquely identifies 
        ///an Fcl file.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool HasTag([In] uint tag);
    }
}
