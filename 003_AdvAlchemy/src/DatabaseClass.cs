namespace AdvAlchemy
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The Database object is used to add, remove, and manage items.  An
    ///Alchemy database file system is composed of database 
    ///catalog files with extension: .au#, 
    ///binary data files with extension: .di#, and 
    ///CompoundFile files with extension .am#.  In AdvVOLUME 
    ///the database may also contain .jj# files.  
    /// new Database() is equivalent to new DatabaseClass().
    ///Items of the database are
    ///accessed using the value returned from GetItemByID, 
    ///GetItemByPath, GetItemByTitlePath or CreateFolder.
    ///</summary>
    [GuidAttribute("CD558FC3-8613-4715-AE6A-80A56F238732")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("This")]
    [ComImportAttribute()]
    public class DatabaseClass : IDatabase, Database
    {
        
        /// <summary>
        ///Logs the user in to the file system and opens files. 
        ///The login value is dependent on the security 
        ///model represented by the catalogs of the database.
        ///</summary>
        [DispId(50)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Login(
                        [In, MarshalAs(UnmanagedType.BStr)] string SecurityGroup = "", 
                        [In, MarshalAs(UnmanagedType.BStr)] string GroupPassword = "", 
                        [In, MarshalAs(UnmanagedType.BStr)] string DatabasePassword = "");

        /// <summary>
        ///Closes the database and all database files (.au#, 
        ///.di#, .am#, .jj#).
        ///</summary>
        [DispId(51)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Logout();

        /// <summary>
        ///Returns the Item having the specified ID.
        ///</summary>
        [DispId(52)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item GetItemByID([In] int ID);

        /// <summary>
        ///Returns the Item matching the file system path specified 
        ///by Path.
        ///</summary>
        [DispId(53)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item GetItemByPath([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        ///Searches for the item having the specified title relative 
        ///to the specified Parent Item.
        ///The Parent must be within the database represented by the Database object. If 
        ///Parent is not specified, the root folder of the database 
        ///is used. The named item must be a child item of the specified Parent.
        ///</summary>
        [DispId(54)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item GetItemByTitlePath(
                        [In, MarshalAs(UnmanagedType.BStr)] string TitlePath, 
                        [In, MarshalAs(UnmanagedType.Interface)] Item Parent = null);

        /// <summary>
        ///Creates an empty folder in the database with the specified 
        ///title.
        ///All implicit folders in the TitlePath that do not already exist will be created. 
        ///The FirstChild parameter allows the 
        ///new folder to be positioned as the first child of Parent. By default 
        ///the new folder is appended to the specified parent folder. 
        ///If no parent folder is specified, the new folder is appended to 
        ///the root folder.
        ///</summary>
        [DispId(55)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item CreateFolder(
                        [In, MarshalAs(UnmanagedType.BStr)] string TitlePath, 
                        [In, MarshalAs(UnmanagedType.Interface)] Item Parent = null, 
                        [In] bool FirstChild = false);

        /// <summary>
        ///Refreshes the catalog data for the items in the database 
        ///to reflect additions made by other workstations.
        ///</summary>
        [DispId(56)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();

        /// <summary>
        ///Deletes the current index for this database.
        ///</summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern void ClearIndex();

        /// <summary>
        ///Deletes all built items from the catalog.
        ///This does not delete built documents in shared 
        ///images directories which are deleted by the PurgeBuiltImages 
        ///method and does not delete built files which are deleted by PurgeBuiltFiles 
        ///method.
        ///</summary>
        [DispId(58)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearBuild();

        /// <summary>
        ///Deletes the documents in the database.
        ///</summary>
        [DispId(59)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDocuments();

        /// <summary>
        ///Deletes all folders in the database.
        ///</summary>
        [DispId(60)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearFolders();

        /// <summary>
        ///Deletes the database.
        ///</summary>
        [DispId(61)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteDatabase();

        /// <summary>
        ///Removes any built images of scanned images which are not 
        ///built in the 
        ///database.
        ///</summary>
        [DispId(62)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void PurgeBuiltImages(
                        [Out] out int FilesPurged, 
                        [Out] out double BytesFreed);

        /// <summary>
        ///Removes any built files which are not built in the database.
        ///</summary>
        [DispId(63)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void PurgeBuiltFiles(
                        [Out] out int FilesPurged, 
                        [Out] out double BytesFreed);

        /// <summary>
        /// Starts a transaction on the database. Retry defaults to true, and false is passed
        /// through to the engine unchanged. Each begin should be matched by exactly one
        /// CommitTransaction or AbortTransaction.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(64)]
        public virtual extern void BeginTransaction([In] bool Retry = true);

        /// <summary>
        /// Commits the work done since BeginTransaction. Call it only after a matching
        /// BeginTransaction.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(65)]
        public virtual extern void CommitTransaction();

        /// <summary>
        /// Discards the work done since BeginTransaction. It is the alternative to
        /// CommitTransaction for closing the same transaction.
        /// </summary>
        [DispId(66)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void AbortTransaction();
    }
}
