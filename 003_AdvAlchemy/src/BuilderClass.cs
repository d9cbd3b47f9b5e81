namespace AdvAlchemy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The Builder class is used to add and build items from the database.
    ///This class is identical to the Builder interface.
    /// new Builder() is equivalent to new BuilderClass().
    ///</summary>
    [ComSourceInterfacesAttribute("AdvAlchemy._IBuilderEvents\0\0")]
    [GuidAttribute("20EAB9DB-01E9-4AE3-A086-183D63A66330")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class BuilderClass : IBuilder, Builder, _IBuilderEvents_Event
    {
        
        /// <summary>
        ///When building data from multiple hard folders, call the 
        ///Build method to recursively 
        ///build from the root of each hard folder referenced 
        ///in Documents, Folders, and Documents collections.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool Build([In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0122 = null);
        
        /// <summary>
        ///Invokes the Data Grabber.
        ///</summary>
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool DataGrab(
                        [In, MarshalAs(UnmanagedType.BStr)] string DatFile, 
                        [In, MarshalAs(UnmanagedType.BStr)] string DefFile, 
                        [In, MarshalAs(UnmanagedType.BStr)] string Folder = "", 
                        [In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0123 = null);

        /// <summary>
        ///Opens access to a CD recorder.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void BeginStreamData([In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0124 = null);

        /// <summary>
        ///Extracts the Fields and AdvData from the file object using the 
        ///IndexingMethod interface 
        ///and adds the index data to the database.
        ///</summary>
        [DispId(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item BeginRecord(
                        [In, MarshalAs(UnmanagedType.Interface)] Item Parent = null, 
                        [In] AuPosEnum Position = AuPosEnum.auPosFirstChild, 
                        [In, MarshalAs(UnmanagedType.BStr)] string Path = "");

        /// <summary>
        ///Appends the specified data to the file object associated 
        ///with the item that execution of 
        ///BeginRecord() created.
        ///</summary>
        [DispId(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void AppendData(
                        [In, MarshalAs(UnmanagedType.Struct)] object Data, 
                        [In] int Bytes = 0);

        /// <summary>
        ///Optionally uses the Indexing Methods interface to 
        ///get or generate stored search 
        ///results for the newly created record.
        ///</summary>
        [DispId(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void EndRecord([In] int Percent = 0);

        /// <summary>
        ///Updates any indexes that have been already built for the database.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void UpdateIndex([In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0126 = null);

        /// <summary>
        /// Ends the stream session that BeginStreamData opened. The DispId 17 must match the COM
        /// interface slot, so it cannot be renumbered or reordered against the other members
        /// without breaking late-bound calls.
        /// </summary>
        [DispId(17)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void EndStreamData();
    }
}
