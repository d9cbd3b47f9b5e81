/*
 * Declares managed wrapper classes for COM objects: querying, a query profile template, results,
 * scanning, search groups, security groups, a tree view and the Vh types, plus three event-ID
 * enumerations. Each class is ComImport with ClassInterfaceType.None, so the CLR binds it to the
 * COM class named by its Guid. Every method is an extern InternalCall with no managed body; the
 * runtime forwards each call to the matching COM interface member. Every string crosses as a BSTR,
 * and object arguments cross as COM interface pointers.
 */
namespace AdvAlchemy
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Its dispatch IDs run 10 through 21 in declaration order. Late-bound callers going through
    /// IDispatch depend on these numbers, so they must keep matching the COM type library.
    /// </summary>
    [ComImport, Guid("8BF3041E-4391-445D-84A7-F38CACB233A3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QueryClass : IQuery, Query
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void AddFullTextQuery([In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
        /// <summary>
        /// bOR is optional and defaults to false. C# compiles default values into each call site,
        /// so changing a default here only reaches callers that are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void AddProfileQuery([In, MarshalAs(UnmanagedType.BStr)] string bstrField, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In] bool bOR = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void AddFolderQuery([In, MarshalAs(UnmanagedType.BStr)] string bstrField, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In] bool bOR = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void ClearQuery();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void ClearResults();
        /// <summary>
        /// The managed Database reference is marshaled to its underlying COM interface pointer
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void Search([In, MarshalAs(UnmanagedType.Interface)] Database __MIDL_0279);
        /// <summary>
        /// The Result argument is optional; omitting it passes a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void SearchAgain([In, MarshalAs(UnmanagedType.Interface)] Result __MIDL_0280 = null);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SearchGroup([In, MarshalAs(UnmanagedType.Interface)] SearchGroup __MIDL_0281 = null);
        /// <summary>
        /// hWndOwner is declared as a 32-bit int, so a caller holding a window handle as IntPtr
        /// must convert it before passing it here or to SimpleSearchAgain.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SimpleSearch([In] int hWndOwner, [In, MarshalAs(UnmanagedType.Interface)] Database __MIDL_0282);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SimpleSearchAgain([In] int hWndOwner, [In, MarshalAs(UnmanagedType.Interface)] Result __MIDL_0283);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void LoadResults();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void DisplayResults();
    }

    /// <summary>
    /// Colors and fonts cross as separate scalar values rather than structures. Each Get method
    /// fills its out parameters, so callers need not initialize them first.
    /// </summary>
    [ComImport, Guid("AE28C327-F972-4D97-83BB-4051C977D26C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class QueryProfileTemplateClass : IProfileTemplate, QueryProfileTemplate
    {
        /// <summary>
        /// Each color is split into three int channels in red, green, blue order, and the matching
        /// Set method takes the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetBackgrouund(out int RedByte, out int GreenByte, out int BlueByte);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetBackgrouund([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
        /// <summary>
        /// The order is Left, Right, Top, Bottom, not the Left, Top, Right, Bottom order of a Win32
        /// RECT. Arguments must follow exactly this sequence here and in SetPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetPosition(out int Left, out int Right, out int Top, out int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);
        /// <summary>
        /// Returns eleven values through out parameters. SetFont takes the same eleven in the same
        /// order, so values read here can be passed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetFont([MarshalAs(UnmanagedType.BStr)] out string Name, out int uPointSize, out bool bBold, out bool bItalic, out bool bUnderline, out bool bStrikeout, out int PitchAndFamilyByte, out int CharSetByte, out int OutPrecisionByte, out int ClipPrecisionByte, out int QualityByte);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetFont([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int uPointSize, [In] bool bBold, [In] bool bItalic, [In] bool bUnderline, [In] bool bStrikeout, [In] int PitchAndFamilyByte, [In] int CharSetByte, [In] int OutPrecisionByte, [In] int ClipPrecisionByte, [In] int QualityByte);
    }

    /// <summary>
    /// Implementing IEnumerable lets foreach walk the results through the COM enumerator below.
    /// </summary>
    [ComImport, Guid("F734D75C-5B51-4767-9810-64553BF81E09")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ResultsClass : IResults, Results, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// returned by COM in a managed IEnumerator, so each element arrives as object and must be
        /// cast. FRestricted hides the member from type browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// ComSourceInterfaces lists the event interface names, separated by null characters and ended
    /// with a double null. The CLR uses this list to connect the COM events to the .NET events
    /// declared by _IScanEvents_Event.
    /// </summary>
    [Guid("175867FA-E776-471B-9477-10BC415AC207")]
    [ComSourceInterfaces("AdvAlchemy._IScanEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ScanClass : IScan, Scan, _IScanEvents_Event
    {
        /// <summary>
        /// PageCount, OCR and Template are optional. The whole-item and whole-file calls default
        /// PageCount to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void ScanItem([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In] AuPosEnum Position, [In] int PageCount = 0, [In] bool OCR = false, [In, MarshalAs(UnmanagedType.BStr)] string Template = "");
        /// <summary>
        /// The page-level variants share the defaults Page 0, PageCount 1 and Insert true. Omitting
        /// arguments therefore addresses a single page, unlike ScanItem and ScanFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void ScanItemPage([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In] int Page = 0, [In] int PageCount = 1, [In] bool Insert = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void ScanFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] int PageCount = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void ScanFilePage([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] int Page = 0, [In] int PageCount = 1, [In] bool Insert = true);
        /// <summary>
        /// The BSTR result is copied into a managed string, and the interop layer frees the native
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AutoName();
        /// <summary>
        /// OCRItem defaults all four flags to true, while OCRFile defaults Recursive and
        /// SkipExisting to false. Switching between the two without passing the flags explicitly
        /// changes what is requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void OCRItem([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In, MarshalAs(UnmanagedType.BStr)] string Template = "", [In] bool Recursive = true, [In] bool SkipExisting = true, [In] bool SkipBuilt = true, [In] bool IncludeAnnotations = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void OCRFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] bool Recursive = false, [In] bool SkipExisting = false, [In, MarshalAs(UnmanagedType.BStr)] string ImageExtension = "", [In, MarshalAs(UnmanagedType.BStr)] string OCRExtension = "");
    }

    /// <summary>
    /// FCanCreate marks the COM class as directly creatable. All three methods return a BSTR
    /// converted to a managed string.
    /// </summary>
    [Guid("A04F654A-97C5-42FD-A073-1A5B87DBBEC2")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class ScanExClass : IScanEx, ScanEx
    {
        /// <summary>
        /// hwndParent and showGui are plain ints rather than a handle type and a bool, so callers
        /// pass numeric values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ScanSingleDocumentType([In] int hwndParent, [In, MarshalAs(UnmanagedType.BStr)] string documentType, [In] int showGui);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ScanMultipleDocumentTypes([In] int hwndParent, [In] int showGui, [In] int enableScanAhead);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ShowConfigurationDialog([In] int hwndParent, [In, MarshalAs(UnmanagedType.BStr)] string showDocumentType);
    }

    /// <summary>
    /// DefaultMember marks the member named This as the class's default member for languages that
    /// honor default members.
    /// </summary>
    [DefaultMember("This")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("54082888-5DEC-4C47-A0E5-84A5C51554E9")]
    [ComImport]
    public class SearchGroupClass : ISearchGroup, SearchGroup
    {
        /// <summary>
        /// Index defaults to 0 in Add. Both Remove arguments are optional, so Remove() with none
        /// passes an empty path and index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string DatabasePath, [In] int Index = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string DatabasePath = "", [In] int Index = 0);
    }

    /// <summary>
    /// Enumerable collection of search groups that uses the same DISPID_NEWENUM enumerator pattern
    /// as ResultsClass.
    /// </summary>
    [ComImport, Guid("BF4E3D93-9269-4B41-9210-A94110BA88F6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SearchGroupsClass : ISearchGroups, SearchGroups, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the SearchGroup interface for the added name, wrapped in a runtime-callable
        /// wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SearchGroup Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Same collection shape as SearchGroupsClass, with an optional Password argument on Add.
    /// </summary>
    [ComImport, Guid("9034A4A0-9A52-49DA-B241-E797355E90BA"), ClassInterface(ClassInterfaceType.None)]
    public class SecurityGroupsClass : ISecurityGroups, SecurityGroups, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Password is optional, so Add(name) passes an empty BSTR for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SecurityGroup Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Password = "");
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Each of the three event-ID enumerations occupies its own band: this one 3000–3999, items
    /// 2000–2999, pairs 4000–4999. No value appears in two enumerations. Invalid sits at the base
    /// of each band and Maximum at the top.
    /// </summary>
    [Guid("6BAE22F7-1DBF-4EEB-99AF-AF5A8DB172C2")]
    public enum TocItemMetadataEventId
    {
        TME_Invalid = 3000,
        /// <summary>
        /// Implicit numbering gives TME_DocumentProfileFieldModified 3001 and
        /// TME_FolderProfileFieldModified 3002.
        /// </summary>
        TME_DocumentProfileFieldModified,
        TME_FolderProfileFieldModified,
        TME_Maximum = 3999
    }

    [Guid("1F936287-C446-4C0A-8500-BD553DFDFB56")]
    public enum TocItemEventId
    {
        TE_Invalid = 2000,
        TE_DocumentCreated,
        /// <summary>
        /// Explicit values leave 2002 and 2004 unassigned. Later members count up from the last
        /// explicit value: TE_DocumentCopied 2005, TE_DocumentRetrieved 2006, and so on through
        /// TE_DocumentPublished 2015.
        /// </summary>
        TE_DocumentModified = 2003,
        TE_DocumentCopied = 2005,
        TE_DocumentRetrieved,
        TE_DocumentMailed,
        TE_DocumentViewed,
        TE_DocumentPrinted,
        TE_DocumentLaunched,
        TE_DocumentOcred,
        TE_AnnotationsModified,
        TE_DocumentCheckedOut,
        TE_DocumentCheckOutUndone,
        TE_DocumentPublished,
        /// <summary>
        /// 2016 and 2017 are unassigned. Folder events restart at 2501, giving TE_FolderCopied 2502
        /// and TE_DataGrabberDocumentCreated 2503.
        /// </summary>
        TE_RecordDeclared = 2018,
        TE_FolderCreated = 2501,
        TE_FolderCopied,
        TE_DataGrabberDocumentCreated,
        TE_Maximum = 2999
    }

    [Guid("BF979077-558C-4F5B-9220-B01A07524FCB")]
    public enum TocItemPairEventId
    {
        /// <summary>
        /// Implicit numbering runs from TPE_DocumentCheckedInVersioned 4001 to
        /// TPE_DocumentVersionDeleted 4007. Inserting a member mid-list would shift every later
        /// value and break numeric compatibility with the COM side.
        /// </summary>
        TPE_Invalid = 4000,
        TPE_DocumentCheckedInVersioned,
        TPE_DocumentCheckedInOverwritten,
        TPE_DocumentMoved,
        TPE_FolderMoved,
        TPE_DocumentDeleted,
        TPE_FolderDeleted,
        TPE_DocumentVersionDeleted,
        TPE_Maximum = 4999
    }

    /// <summary>
    /// Like ScanClass, it connects COM events named in ComSourceInterfaces to the .NET events
    /// declared by _ITreeViewEvents_Event.
    /// </summary>
    [Guid("CE340694-F592-49AC-8D91-C4E1DA628D09")]
    [ComSourceInterfaces("AdvAlchemy._ITreeViewEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class TreeViewClass : ITreeView, TreeView, _ITreeViewEvents_Event
    {
        /// <summary>
        /// Both arguments are optional; calling SetOwner() passes 0 for the owner window and false
        /// for the border.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void SetOwner([In] int hWndOwner = 0, [In] bool bBorder = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void AddRoot([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In] int Position = 0, [In] bool Expand = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void RemoveRoot([In] int Position = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void AddAllRoots([In] bool Results = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void RemoveAllRoots();
        /// <summary>
        /// Item defaults to null, which passes a null interface pointer along with the root
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void SelectItem([In] int RootPosition, [In, MarshalAs(UnmanagedType.Interface)]
        Item Item = null);
        /// <summary>
        /// Returns the selected item and reports its root position through the out parameter, so a
        /// single call yields both values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Item GetSelectedItem(out int RootPosition);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern void Refresh([In] int RootPosition = 0);
    }

    /// <summary>
    /// Creatable COM class with two members at dispatch IDs 7 and 8.
    /// </summary>
    [Guid("B64FAB5B-6463-4920-8F9D-10FACBDE509D"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class VhClass : IVh, Vh
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void AddItem([In, MarshalAs(UnmanagedType.Interface)] Item __MIDL_0420, [In] int hWndOwner = 0);
        /// <summary>
        /// The result is marshaled from IDispatch as a plain object. Callers must cast it to a
        /// concrete interface or use late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object NewTreeView([In] int hWndOwner = 0);
    }

    /// <summary>
    /// Creatable, enumerable collection with the same DISPID_NEWENUM enumerator pattern as
    /// ResultsClass.
    /// </summary>
    [Guid("D0A1AE4A-4C0D-461C-AC19-31609E4F274B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class VhListClass : IVhList, VhList, System.Collections.IEnumerable
    {
        /// <summary>
        /// The custom marshaler turns the COM IEnumVARIANT into an IEnumerator, so foreach yields
        /// elements typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
