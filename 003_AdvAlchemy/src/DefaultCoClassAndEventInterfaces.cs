/*
 * Declares the COM interfaces that .NET code uses to call the type library's server. The dual
 * interfaces have bodiless InternalCall members, and the runtime forwards each call on them to the
 * COM object. The coclass interfaces turn new X() into creating the matching XClass. The event
 * interfaces are empty. A call on a coclass interface such as Database runs through its base
 * default interface such as IDatabase, and objects the server returns come back typed as these
 * coclass interfaces. The dual interfaces give no InterfaceType, so the runtime treats them as
 * dual and makes early-bound calls through the vtable; declaration order, not DispId, decides
 * which slot a call reaches.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AdvAlchemy
{
    // The type library's interfaces that the other files use but did not declare, with the members
    // that their classes implement. The files beside this one do not carry the Guids of IApplication,
    // IFrameX, IDatabase, IDatabases, IFields, IFcl, IBuilder, IPlugIn and IDatabaseEditEvents, nor of
    // the coclass interfaces Field, Result and SecurityGroup, so those Guids are new ones: put in the
    // type library's own before this library talks to the COM server.

    [ComImport, Guid("A4FBF0EF-2893-44CE-AAC8-6975E031577A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("This")]
    public interface IApplication
    {
        /// <summary>
        /// These DispIds run from 51 to 75 in declaration order. They serve late-bound IDispatch
        /// callers only; early-bound calls use the slot given by position, so inserting or moving a
        /// member here would send calls to the wrong server method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
        AuCmdStatusEnum GetCmdStatus([In] AuCmdEnum Command);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
        void SetCmdStatus([In] AuCmdEnum Command, [In] AuCmdStatusEnum Status);

        /// <summary>
        /// The server's HRESULT is not returned. A failing one surfaces as an exception, and the
        /// bool is the method's retval, so false and an error are different outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
        bool ExecCmd([In] AuCmdEnum Command);

        /// <summary>
        /// The null default for the Progress argument is compiled into each caller, so omitting it
        /// passes a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
        bool ExecBatchCmd([In, MarshalAs(UnmanagedType.BStr)] string CommandLine, [In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0053 = null);

        /// <summary>
        /// C# compiles optional defaults into the call site, so omitting Path sends an empty string
        /// as a BSTR, and changing a default here takes effect only when callers are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(55)]
        void LoadOptionsFile([In, MarshalAs(UnmanagedType.BStr)] string Path = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(56)]
        void SaveOptionsFile([In, MarshalAs(UnmanagedType.BStr)] string Path = "");

        /// <summary>
        /// The returned pointer is wrapped in a runtime callable wrapper typed as Query, and the
        /// COM object stays alive until that wrapper is released or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Query NewQuery();

        /// <summary>
        /// The owner window handle travels as a 32-bit int, and bViewerPane defaults to true while
        /// bProfilePane defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(58)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Viewer NewViewer([In] int hWndOwner = 0, [In] bool bViewerPane = true, [In] bool bProfilePane = false);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TreeView NewTreeView([In] int hWndOwner = 0);

        /// <summary>
        /// The Database argument has no default, so a caller must already hold a database object to
        /// get a Builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Builder NewBuilder([In, MarshalAs(UnmanagedType.Interface)] Database __MIDL_0057);

        /// <summary>
        /// Strings cross as BSTRs both ways, and the marshaller copies the returned BSTR into a
        /// .NET string and frees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(61)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOptionsString([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Entry, [In, MarshalAs(UnmanagedType.BStr)] string Default = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(62)]
        void PutOptionsString([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Entry, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Omitting Default passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(63)]
        int GetOptionsInteger([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Entry, [In] int Default = 0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(64)]
        void PutOptionsInteger([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Entry, [In] int Value);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(65)]
        void SetOwner([In] int hWndOwner = 0, [In] bool Border = false);

        /// <summary>
        /// All parameters but Path are optional, so a caller can use a named argument such as
        /// CloneFolderStructure: false without filling the ones before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database CreateDatabase([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string Title = "", [In, MarshalAs(UnmanagedType.BStr)] string Password = "", [In] bool Encrypt = false, [In, MarshalAs(UnmanagedType.BStr)] string ClonePath = "", [In, MarshalAs(UnmanagedType.BStr)] string CloneSecurityGroup = "", [In, MarshalAs(UnmanagedType.BStr)] string CloneGroupPassword = "", [In] bool CloneFolderStructure = true);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(67)]
        void SelectScanner([In] int hWndOwner = 0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(68)]
        void SetupScanner([In] int hWndOwner = 0);

        /// <summary>
        /// The Database argument defaults to null and OCROnly to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(69)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Scan NewScan([In] int hWndOwner = 0, [In, MarshalAs(UnmanagedType.Interface)] Database __MIDL_0060 = null, [In] bool OCROnly = false);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Progress NewProgress([In] int hWndOwner = 0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(71)]
        bool IsDirectory([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(72)]
        void CreateDirectory([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(73)]
        void DeleteDirectory([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(74)]
        void EnableFunction([In] AuFunctionEnum __MIDL_0063);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(75)]
        void DisableFunction([In] AuFunctionEnum __MIDL_0064);
    }

    /// <summary>
    /// The three properties carry no DispId. Each get and set accessor takes its own vtable slot in
    /// declaration order, ahead of UpdateDisplay.
    /// </summary>
    [ComImport, Guid("288B0D24-37E0-41A2-BCC4-D01B2D6BC5EB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFrameX
    {
        /// <summary>
        /// Returns the plain interface IApplication rather than the coclass interface Application.
        /// </summary>
        IApplication AlchemyApplication
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        AuBorderStyle BorderStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter takes the slot right after its getter, so both accessors must stay in
            // this order.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        string ProductVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void UpdateDisplay();
    }

    [ComImport, Guid("E4C19FB3-F83F-4542-8A52-B668F68B9B6C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("This")]
    public interface IDatabase
    {
        /// <summary>
        /// All three passwords and the group name are optional strings.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void Login([In, MarshalAs(UnmanagedType.BStr)] string SecurityGroup = "", [In, MarshalAs(UnmanagedType.BStr)] string GroupPassword = "", [In, MarshalAs(UnmanagedType.BStr)] string DatabasePassword = "");

        [DispId(51), MethodImpl(MethodImplOptions.InternalCall)]
        void Logout();

        [DispId(52), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Item GetItemByID([In] int ID);

        [DispId(53), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Item GetItemByPath([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(54), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Item GetItemByTitlePath([In, MarshalAs(UnmanagedType.BStr)] string TitlePath, [In, MarshalAs(UnmanagedType.Interface)] Item Parent = null);

        [DispId(55), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Item CreateFolder([In, MarshalAs(UnmanagedType.BStr)] string TitlePath, [In, MarshalAs(UnmanagedType.Interface)] Item Parent = null, [In] bool FirstChild = false);

        [DispId(56), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// Attribute order inside the brackets varies from member to member here and has no effect;
        /// only the DispId value and the member's position count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57)]
        void ClearIndex();

        [DispId(58), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearBuild();

        [DispId(59), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDocuments();

        [DispId(60), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearFolders();

        [DispId(61), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteDatabase();

        /// <summary>
        /// Both results come back through out parameters, and BytesFreed is a double rather than an
        /// integer type.
        /// </summary>
        [DispId(62), MethodImpl(MethodImplOptions.InternalCall)]
        void PurgeBuiltImages([Out] out int FilesPurged, [Out] out double BytesFreed);

        [DispId(63), MethodImpl(MethodImplOptions.InternalCall)]
        void PurgeBuiltFiles([Out] out int FilesPurged, [Out] out double BytesFreed);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(64)]
        void BeginTransaction([In] bool Retry = true);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(65)]
        void CommitTransaction();

        [DispId(66), MethodImpl(MethodImplOptions.InternalCall)]
        void AbortTransaction();
    }

    /// <summary>
    /// Deriving from IEnumerable is what lets foreach run over a Databases object.
    /// </summary>
    [ComImport, Guid("E407A3C4-B606-4023-8697-11FE624CC2BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDatabases : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// the server returns in an IEnumerator, and new hides IEnumerable.GetEnumerator so this
        /// marshalled version is the one called. Elements arrive as objects, so foreach (Database d
        /// in dbs) casts each one.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Adds by path and hands back the new Database typed as its coclass interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database Add([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Path);
    }

    [ComImport, Guid("EB03C51E-7C08-4908-86CF-272F873E357D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFields : IEnumerable
    {
        /// <summary>
        /// Enumerates the same way as IDatabases, so each element arrives as an object that foreach
        /// casts to Field.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Omitting the data type passes auDataText.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Field Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] AuDataTypeEnum __MIDL_0143 = AuDataTypeEnum.auDataText);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    [ComImport, Guid("EC274C77-AA10-441B-A813-9701D10270E7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFcl
    {
        /// <summary>
        /// The tag is passed as an unsigned 32-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool HasTag([In] uint tag);
    }

    [ComImport, Guid("EAC45598-0D05-4807-858F-6C27E49F4691"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBuilder
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        bool Build([In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0122 = null);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        bool DataGrab([In, MarshalAs(UnmanagedType.BStr)] string DatFile, [In, MarshalAs(UnmanagedType.BStr)] string DefFile, [In, MarshalAs(UnmanagedType.BStr)] string Folder = "", [In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0123 = null);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void BeginStreamData([In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0124 = null);

        /// <summary>
        /// When omitted, Parent passes null and Position passes auPosFirstChild, both compiled into
        /// the caller.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Item BeginRecord([In, MarshalAs(UnmanagedType.Interface)] Item Parent = null, [In] AuPosEnum Position = AuPosEnum.auPosFirstChild, [In, MarshalAs(UnmanagedType.BStr)] string Path = "");

        /// <summary>
        /// UnmanagedType.Struct on object marshals Data as a VARIANT, so a byte array travels as a
        /// SAFEARRAY of bytes and a string as a BSTR inside it. Bytes defaults to 0.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void AppendData([In, MarshalAs(UnmanagedType.Struct)] object Data, [In] int Bytes = 0);

        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void EndRecord([In] int Percent = 0);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void UpdateIndex([In, MarshalAs(UnmanagedType.Interface)] Progress __MIDL_0126 = null);

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void EndStreamData();
    }

    /// <summary>
    /// A plug-in as the host sees it; IPlugInX declares what the host calls on it.
    /// </summary>
    [ComImport, Guid("9953DE39-E2C6-4C85-904E-12567FE1508C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPlugIn
    {
    }

    /// <summary>
    /// Reached through its vtable, so its member carries no DispId.
    /// </summary>
    [ComImport, Guid("D1CA9600-36BF-4724-99B7-5DC248D2ECD1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDatabaseEditEvents
    {
        /// <summary>
        /// As the only member of an IUnknown-based interface it occupies the first slot after
        /// IUnknown's three; adding a member before it would shift that slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SubscribeProfileEdit([In, MarshalAs(UnmanagedType.Interface)] IItemProfileEditEvents pEvents);
    }

    // Coclass interfaces: each derives from its default interface and carries its Guid, so that
    // new X() creates the XClass named in CoClass.

    [ComImport, Guid("A4FBF0EF-2893-44CE-AAC8-6975E031577A"), CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication
    {
    }

    /// <summary>
    /// Program.cs calls new AdvApplication(), which creates AdvApplicationClass. Where COM or a
    /// registered server is absent, that creation throws, and Program catches it.
    /// </summary>
    [ComImport, Guid("B25EC35C-E1A7-4319-92AB-505C9B2BB3F8"), CoClass(typeof(AdvApplicationClass))]
    public interface AdvApplication : IAdvApplication
    {
    }

    [ComImport, Guid("52C14428-46E5-4F65-9788-7B082745CDC2"), CoClass(typeof(AdvFrameXClass))]
    public interface AdvFrameX : IAdvFrameX
    {
    }

    [ComImport, Guid("20810556-9236-4f15-afd9-5c936bb139a5"), CoClass(typeof(ItemClass))]
    public interface Item : IItem
    {
    }

    [ComImport, Guid("0f0de0ed-6676-46ed-8ed1-f8b8c9016692"), CoClass(typeof(ItemsClass))]
    public interface Items : IItems
    {
    }

    [ComImport, Guid("13b91495-2a38-4a81-8283-ae49410170c2"), CoClass(typeof(ItemLsClass))]
    public interface ItemLs : IItemLs
    {
    }

    /// <summary>
    /// Shares its Guid with IDatabase, so casting a server object to Database makes QueryInterface
    /// ask for IDatabase.
    /// </summary>
    [ComImport, Guid("E4C19FB3-F83F-4542-8A52-B668F68B9B6C"), CoClass(typeof(DatabaseClass))]
    public interface Database : IDatabase
    {
    }

    /// <summary>
    /// Shares its Guid with IDatabases, so a cast to either type asks QueryInterface for the same
    /// interface.
    /// </summary>
    [ComImport, Guid("E407A3C4-B606-4023-8697-11FE624CC2BA"), CoClass(typeof(DatabasesClass))]
    public interface Databases : IDatabases
    {
    }

    [ComImport, Guid("EB03C51E-7C08-4908-86CF-272F873E357D"), CoClass(typeof(FieldsClass))]
    public interface Fields : IFields
    {
    }

    [ComImport, Guid("EC274C77-AA10-441B-A813-9701D10270E7"), CoClass(typeof(FclClass))]
    public interface Fcl : IFcl
    {
    }

    [ComImport, Guid("EAC45598-0D05-4807-858F-6C27E49F4691"), CoClass(typeof(BuilderClass))]
    public interface Builder : IBuilder
    {
    }

    [ComImport, Guid("A207EE53-229C-48E5-B241-C7F603A7FA7D"), CoClass(typeof(ProgressClass))]
    public interface Progress : IProgress
    {
    }

    [ComImport, Guid("3AA0E204-C89A-46E6-9093-F49400E6D3A6"), CoClass(typeof(QueryClass))]
    public interface Query : IQuery
    {
    }

    [ComImport, Guid("694AE8A1-13F6-4CB1-A2D5-7ABE0830BA56"), CoClass(typeof(QueryProfileTemplateClass))]
    public interface QueryProfileTemplate : IProfileTemplate
    {
    }

    /// <summary>
    /// QueryProfileTemplate, DocumentProfileTemplate and FolderProfileTemplate carry one and the
    /// same Guid, so a cast to any of them makes the same QueryInterface request and succeeds for
    /// all three alike. Only new tells them apart, through the class each names in CoClass.
    /// </summary>
    [ComImport, Guid("694AE8A1-13F6-4CB1-A2D5-7ABE0830BA56"), CoClass(typeof(DocumentProfileTemplateClass))]
    public interface DocumentProfileTemplate : IProfileTemplate
    {
    }

    [ComImport, Guid("694AE8A1-13F6-4CB1-A2D5-7ABE0830BA56"), CoClass(typeof(FolderProfileTemplateClass))]
    public interface FolderProfileTemplate : IProfileTemplate
    {
    }

    [ComImport, Guid("2BE2CD30-30C3-46E2-AB3D-681EEA9E8679"), CoClass(typeof(ResultsClass))]
    public interface Results : IResults
    {
    }

    [ComImport, Guid("FFA466CA-F721-4BB3-A3DD-D3B520768485"), CoClass(typeof(ScanClass))]
    public interface Scan : IScan
    {
    }

    [ComImport, Guid("CBBC7E2E-12A1-4391-BBF2-3627F6DCAC23"), CoClass(typeof(ScanExClass))]
    public interface ScanEx : IScanEx
    {
    }

    [ComImport, Guid("EEA0B49A-5CFD-4B21-9DFD-DCAD44306E6E"), CoClass(typeof(SearchGroupClass))]
    public interface SearchGroup : ISearchGroup
    {
    }

    [ComImport, Guid("5C6C5D4D-2B2D-46CA-95B2-089AC616A15D"), CoClass(typeof(SearchGroupsClass))]
    public interface SearchGroups : ISearchGroups
    {
    }

    [ComImport, Guid("B913B388-6BF3-4EF5-A687-C4C5B8EB8ED2"), CoClass(typeof(SecurityGroupsClass))]
    public interface SecurityGroups : ISecurityGroups
    {
    }

    [ComImport, Guid("a759dcc7-abc1-4830-93be-18448ed8e4e6"), CoClass(typeof(LookupTableClass))]
    public interface LookupTable : ILookupTable
    {
    }

    [ComImport, Guid("4BF1E33B-D3E8-4F52-9217-404433EEA66C"), CoClass(typeof(ProfileTemplateFieldClass))]
    public interface ProfileTemplateField : IProfileTemplateField
    {
    }

    [ComImport, Guid("B5EB9360-BD0F-4F32-81C7-E7CCA1CFFF9A"), CoClass(typeof(ProfileTemplateLabelClass))]
    public interface ProfileTemplateLabel : IProfileTemplateLabel
    {
    }

    [ComImport, Guid("37CED5AA-F8C9-42FB-AC6A-479D1960C8F7"), CoClass(typeof(TreeViewClass))]
    public interface TreeView : ITreeView
    {
    }

    [ComImport, Guid("6E92492B-63E7-48B1-88E6-6859D6AD214A"), CoClass(typeof(ViewerClass))]
    public interface Viewer : IViewer
    {
    }

    [ComImport, Guid("94A1A136-7342-4771-A670-04536406D2D1"), CoClass(typeof(VhClass))]
    public interface Vh : IVh
    {
    }

    [ComImport, Guid("21BF4DFF-7ADD-4620-B69D-43F3ABD565E8"), CoClass(typeof(VhListClass))]
    public interface VhList : IVhList
    {
    }

    // Field, Result and SecurityGroup have neither a class nor a default interface here.

    [ComImport, Guid("0ED16AFA-0DAB-4FEE-A22F-48FDA7510DBB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Field
    {
    }

    /// <summary>
    /// Field and Result have no members, so a reference of either type only shows that the object
    /// answered QueryInterface for its Guid. Reaching its data takes late binding through
    /// IDispatch, for example C# dynamic; this applies to the Field that IFields.Add returns.
    /// </summary>
    [ComImport, Guid("03FD8C5E-F2B5-488E-8677-8BE15CC716DB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Result
    {
    }

    /// <summary>
    /// Empty like Result, and marked dual and dispatchable so that late binding through IDispatch
    /// can still reach the object.
    /// </summary>
    [ComImport, Guid("ED5FF9B7-B764-4077-9303-282F0B3E3224"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface SecurityGroup
    {
    }

    // Event interfaces of the event sources that the classes name in ComSourceInterfaces. No class
    // here declares their events, so they have none.

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IApplicationEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps these interfaces out of COM's view of this assembly, and FHidden
    /// marks them hidden in type library browsers. With no events declared, no handler can be
    /// attached through them.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IAdvApplicationEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFrameXEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBuilderEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IScanEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ITreeViewEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IViewerEvents_Event
    {
    }
}
