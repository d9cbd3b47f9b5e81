namespace AdvAlchemy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    ///The Fields class is used to manage text fields in the database.
    ///This class is identical to the Fields interface.
    /// new Fields() is equivalent to new FieldsClass().
    ///</summary>
    [GuidAttribute("26DE735E-0600-4E88-887C-6DB304F508EF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class FieldsClass : IFields, Fields, IEnumerable
    {
        
        /// <summary>
        ///Returns an enumerator over the fields of the database.
        ///</summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        ///Adds a Field to the database.
        ///</summary>
        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Field Add(
                        [In, MarshalAs(UnmanagedType.BStr)] string Name, 
                        [In] AuDataTypeEnum __MIDL_0143 = AuDataTypeEnum.auDataText);

        /// <summary>
        ///Removes the specified Field item from the database.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
