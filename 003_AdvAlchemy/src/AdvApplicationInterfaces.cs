/*
 * Declares two COM interfaces that managed code uses to drive an external application: one adds a
 * display refresh to a frame object, and the other widens an application object with commands,
 * option storage, database, scanning, directory and lookup-table calls. Neither interface has a
 * managed body. Each method is marked InternalCall with a Runtime code type, so the runtime
 * forwards every call across COM, and the DispId values identify each member to late-bound
 * callers. Arguments and results cross the boundary as BSTRs, interface pointers, VARIANTs and
 * SAFEARRAYs, as the MarshalAs attributes and parameter types direct.
 */
namespace AdvAlchemy

{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;

    /// <summary>
    /// Dual and dispatchable flags mean the object can be reached both through IDispatch using the
    /// DispIds and through a direct vtable. With vtable binding, the order of method declarations
    /// decides which slot each call uses, so members here and in IAdvApplication should not be
    /// reordered or removed.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("52C14428-46E5-4F65-9788-7B082745CDC2")]
    public interface IAdvFrameX : IFrameX
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so whatever refresh happens is done entirely by
        /// the COM object behind the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void UpdateDisplay();
    }

    /// <summary>
    /// The Guid must match the interface identifier the COM server registers, or the cast from a
    /// COM object to this interface fails. DefaultMember names "This", which is not declared here,
    /// so late-bound default access depends on the base interface.
    /// </summary>
    [Guid("B25EC35C-E1A7-4319-92AB-505C9B2BB3F8"), ComImport, DefaultMember("This"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IAdvApplication : IApplication
    {
        /// <summary>
        /// GetCmdStatus and SetCmdStatus read and write the status of one command, both keyed by
        /// the same AuCmdEnum value. ExecCmd runs a single command and reports success through its
        /// bool result.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AuCmdStatusEnum GetCmdStatus([In] AuCmdEnum Command);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        void SetCmdStatus([In] AuCmdEnum Command, [In] AuCmdStatusEnum Status);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)]
        bool ExecCmd([In] AuCmdEnum Command);
        /// <summary>
        /// CommandLine travels as a BSTR. The optional Progress interface defaults to null, so a
        /// caller that passes no progress object sends a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        bool ExecBatchCmd([In, MarshalAs(UnmanagedType.BStr)] string CommandLine, [In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0053 = null);
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadOptionsFile([MarshalAs(UnmanagedType.BStr), In] string Path = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        void SaveOptionsFile([In, MarshalAs(UnmanagedType.BStr)] string Path = "");
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Query NewQuery();
        /// <summary>
        /// Each New method returns a fresh COM interface pointer rather than a value. hWndOwner is
        /// a 32-bit int with a default of 0, so a 64-bit window handle would have to be narrowed
        /// before it is passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Viewer NewViewer([In] int hWndOwner = 0, [In] bool bViewerPane = true, [In] bool bProfilePane = false);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3b)]
        TreeView NewTreeView([In] int hWndOwner = 0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Builder NewBuilder([In, MarshalAs(UnmanagedType.Interface)] Database __MIDL_0057);
        /// <summary>
        /// Options are addressed by a Section and Entry pair. The string and integer getters each
        /// accept a Default that is passed along with the key: an empty string for text and 0 for
        /// integers.
        /// </summary>
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOptionsString([MarshalAs(UnmanagedType.BStr), In] string Section, [MarshalAs(UnmanagedType.BStr), In] string Entry, [MarshalAs(UnmanagedType.BStr), In] string Default = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3e)]
        void PutOptionsString([In, MarshalAs(UnmanagedType.BStr)] string Section, [MarshalAs(UnmanagedType.BStr), In] string Entry, [MarshalAs(UnmanagedType.BStr), In] string Value);
        /// <summary>
        /// GetOptionsInteger and PutOptionsInteger mirror the string pair but carry an int, so text
        /// and numeric values can be stored under the same Section and Entry naming.
        /// </summary>
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetOptionsInteger([MarshalAs(UnmanagedType.BStr), In] string Section, [MarshalAs(UnmanagedType.BStr), In] string Entry, [In] int Default = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x40)]
        void PutOptionsInteger([MarshalAs(UnmanagedType.BStr), In] string Section, [MarshalAs(UnmanagedType.BStr), In] string Entry, [In] int Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x41)]
        void SetOwner([In] int hWndOwner = 0, [In] bool Border = false);
        /// <summary>
        /// Only Path is required. The remaining optional arguments fill in from their defaults left
        /// to right: Encrypt is false, CloneFolderStructure is true, and every clone string is
        /// empty unless the caller supplies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database CreateDatabase([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Title = "", [MarshalAs(UnmanagedType.BStr), In] string Password = "", [In] bool Encrypt = false, [MarshalAs(UnmanagedType.BStr), In] string ClonePath = "", [MarshalAs(UnmanagedType.BStr), In] string CloneSecurityGroup = "", [MarshalAs(UnmanagedType.BStr), In] string CloneGroupPassword = "", [In] bool CloneFolderStructure = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        void SelectScanner([In] int hWndOwner = 0);
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetupScanner([In] int hWndOwner = 0);
        /// <summary>
        /// All three arguments are optional. Calling NewScan() passes 0 for the owner, a null
        /// Database pointer and false for OCROnly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x45)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Scan NewScan([In] int hWndOwner = 0, [In, MarshalAs(UnmanagedType.Interface)] Database __MIDL_0060 = null, [In] bool OCROnly = false);
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Progress NewProgress([In] int hWndOwner = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x47)]
        bool IsDirectory([MarshalAs(UnmanagedType.BStr), In] string Path);
        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateDirectory([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x49)]
        void DeleteDirectory([MarshalAs(UnmanagedType.BStr), In] string Path);
        [DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnableFunction([In] AuFunctionEnum __MIDL_0063);
        [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisableFunction([In] AuFunctionEnum __MIDL_0064);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IItemCopier CopyItems();
        /// <summary>
        /// LoginDatabase takes only the database. ReLoginDatabase also accepts a security group,
        /// group password and database password, each defaulting to an empty BSTR when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4d)]
        void LoginDatabase([MarshalAs(UnmanagedType.Interface), In] Database pDatabase);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4e)]
        void ReLoginDatabase([In, MarshalAs(UnmanagedType.Interface)] Database pDatabase, [MarshalAs(UnmanagedType.BStr), In] string SecurityGroup = "", [In, MarshalAs(UnmanagedType.BStr)] string GroupPassword = "", [MarshalAs(UnmanagedType.BStr), In] string DatabasePassword = "");
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPrecision([MarshalAs(UnmanagedType.Interface), In] Field pField);
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool GetThousandSeparator([In, MarshalAs(UnmanagedType.Interface)] Field pField);
        /// <summary>
        /// Field is a plain int, not a Field interface. The value comes back as a VARIANT, so the
        /// caller receives a boxed object and must cast it to the expected type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetSystemFieldValue([MarshalAs(UnmanagedType.Interface), In] Item pItem, [In] int Field);
        /// <summary>
        /// Val is sent as a VARIANT built from whatever managed object is passed, so the runtime
        /// type of Val decides which VARIANT type the callee receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x52)]
        void SetSystemFieldValue([In, MarshalAs(UnmanagedType.Interface)] Item pItem, [In] int Field, [MarshalAs(UnmanagedType.Struct), In] object Val);
        /// <summary>
        /// bRetry defaults to false; the returned ITransaction is this library's own interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITransaction BeginTransaction([In, MarshalAs(UnmanagedType.Interface)] Database pDatabase, [In] bool bRetry = false);
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DatabaseReadOnly([MarshalAs(UnmanagedType.Interface), In] Database pDatabase, [In] bool bReadOnly);
        /// <summary>
        /// vSource is marshaled as a VARIANT, so any object that COM can wrap in a VARIANT may be
        /// supplied as the source.
        /// </summary>
        [DispId(0x55), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveRelativeFile([In, MarshalAs(UnmanagedType.Interface)] Database pDatabase, [MarshalAs(UnmanagedType.BStr), In] string RelativePath, [MarshalAs(UnmanagedType.Struct), In] object vSource);
        /// <summary>
        /// The five flags are returned only through out parameters, so every call must provide five
        /// bool variables, and nothing is returned directly.
        /// </summary>
        [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSecurityInfo([MarshalAs(UnmanagedType.BStr), In] string DbPath, out bool pRemote, out bool pRemoteSecurity, out bool pHasGroups, out bool pHasPassword, out bool pEncrypted);
        /// <summary>
        /// Array without MarshalAs is marshaled as a SAFEARRAY by default. The caller receives a
        /// System.Array, whose element type and bounds come from the COM side.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetXRefFiles([MarshalAs(UnmanagedType.Interface), In] Item pItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58)]
        Array GetFontFiles([In, MarshalAs(UnmanagedType.Interface)] Item pItem);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IWordWheel NewWordWheel();
        /// <summary>
        /// bMustExist defaults to false. The table is chosen by the Database pointer together with
        /// the Name string, and DeleteLookupTable takes the same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LookupTable NewLookupTable([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool bMustExist = false);
        [DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteLookupTable([In, MarshalAs(UnmanagedType.Interface)] Database pDb, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Follows the CreateDatabase pattern but adds szMirrorPath, placed before Encrypt.
        /// Positional callers must therefore shift their arguments by one compared with
        /// CreateDatabase.
        /// </summary>
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database CreateReflectDatabase([MarshalAs(UnmanagedType.BStr), In] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Title = "", [MarshalAs(UnmanagedType.BStr), In] string Password = "", [In, MarshalAs(UnmanagedType.BStr)] string szMirrorPath = "", [In] bool Encrypt = false, [MarshalAs(UnmanagedType.BStr), In] string ClonePath = "", [In, MarshalAs(UnmanagedType.BStr)] string CloneSecurityGroup = "", [MarshalAs(UnmanagedType.BStr), In] string CloneGroupPassword = "", [In] bool CloneFolderStructure = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5d)]
        void ReflectCopyFiles([In] bool bMirrorFlag);
        /// <summary>
        /// Uses the same int Field numbering as GetSystemFieldValue but is keyed by a Database
        /// rather than an Item, and returns the name as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x5e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetSystemFieldName([In, MarshalAs(UnmanagedType.Interface)] Database pDatabase, [In] int Field);
    }
}
