namespace AdvAlchemy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    ///The Databases class is used to add and remove databases from the 
    ///registry.
    ///This class is identical to the Databases interface.
    /// new Databases() is equivalent to new DatabasesClass().
    ///</summary>
    [GuidAttribute("94FDD96D-5407-42BA-97AD-29FEF36C2B8A")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class DatabasesClass : IDatabases, Databases, IEnumerable
    {
        
        /// <summary>
        ///Returns an enumerator over the registered databases.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        ///Creates a new Database object, creates the database index 
        ///file and all related files.
        ///After creation, the database is added to the registry information.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Database Add([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        ///Removes the specified path from the registry.
        ///</summary>
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string Path);
    }
}
