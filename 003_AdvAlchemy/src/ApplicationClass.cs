/*
 * Binds a managed class to a COM application object that hands out the other objects: Query,
 * Viewer, TreeView, Builder, Scan, Progress and Database. It also reads and writes option values
 * by section and entry, sets command states, switches AuFunctionEnum features and handles
 * directories. Every method is extern with InternalCall, so the runtime marshals arguments and
 * forwards the call through COM, and no managed logic runs. A failing HRESULT from the COM side
 * surfaces as an exception, as COM interop does. Strings cross as BSTRs and object arguments as
 * interface pointers.
 */
namespace AdvAlchemy {
    /// <summary>
    /// DispIds run from 51 to 75 in declaration order, one per method, and must stay in step with
    /// the COM object's dispatch numbers when members change. ClassInterfaceType.None exposes no
    /// class interface, so clients go through IApplication or Application.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces("AdvAlchemy._IApplicationEvents\0\0")]
    [System.Runtime.InteropServices.Guid("1D4CB66A-CA45-4180-85CE-011A4AA01035")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMember("This")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ApplicationClass : IApplication, Application, _IApplicationEvents_Event {
        /// <summary>
        /// Pairs with SetCmdStatus, which takes the same AuCmdEnum key plus a status from the same
        /// AuCmdStatusEnum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(51)]
        public virtual extern AuCmdStatusEnum GetCmdStatus([System.Runtime.InteropServices.In] AuCmdEnum Command);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(52)]
        public virtual extern void SetCmdStatus([System.Runtime.InteropServices.In] AuCmdEnum Command, [System.Runtime.InteropServices.In] AuCmdStatusEnum Status);

        /// <summary>
        /// Runs one command chosen by AuCmdEnum and hands back the COM side's bool result
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(53)]
        public virtual extern bool ExecCmd([System.Runtime.InteropServices.In] AuCmdEnum Command);

        /// <summary>
        /// The command line crosses as a BSTR. The Progress argument is optional and defaults to
        /// null, which marshals as a null interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(54)]
        public virtual extern bool ExecBatchCmd([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CommandLine, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Progress __MIDL_0053 = null);

        /// <summary>
        /// Default parameter values are compile-time constants, so C# callers that omit Path get
        /// the default written into their own call site. Changing a default here only affects
        /// callers rebuilt against it, and the same holds for every optional parameter in this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(55)]
        public virtual extern void LoadOptionsFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path = "");

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(56)]
        public virtual extern void SaveOptionsFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path = "");

        /// <summary>
        /// Each New* factory returns a COM interface pointer that the runtime wraps for managed
        /// use. The COM object stays alive until the wrapper is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Query NewQuery();

        /// <summary>
        /// hWndOwner is passed as a 32-bit int defaulting to 0. When omitted, bViewerPane is true
        /// and bProfilePane is false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(58)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Viewer NewViewer([System.Runtime.InteropServices.In] int hWndOwner = 0, [System.Runtime.InteropServices.In] bool bViewerPane = true, [System.Runtime.InteropServices.In] bool bProfilePane = false);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(59)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TreeView NewTreeView([System.Runtime.InteropServices.In] int hWndOwner = 0);

        /// <summary>
        /// Unlike NewScan's Database parameter, this one has no default and must be supplied, for
        /// example with the result of CreateDatabase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(60)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Builder NewBuilder([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Database __MIDL_0057);

        /// <summary>
        /// Reads a string keyed by Section and Entry, sending Default to the COM side along with
        /// the keys. PutOptionsString below takes the same two keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(61)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetOptionsString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Entry, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Default = "");

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(62)]
        public virtual extern void PutOptionsString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Entry, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Integer counterpart of GetOptionsString, with Default declared as 0. PutOptionsInteger
        /// below writes under the same Section and Entry keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(63)]
        public virtual extern int GetOptionsInteger([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Entry, [System.Runtime.InteropServices.In] int Default = 0);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(64)]
        public virtual extern void PutOptionsInteger([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Section, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Entry, [System.Runtime.InteropServices.In] int Value);

        /// <summary>
        /// Takes the same int hWndOwner form as the factories, plus a Border flag that defaults to
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(65)]
        public virtual extern void SetOwner([System.Runtime.InteropServices.In] int hWndOwner = 0, [System.Runtime.InteropServices.In] bool Border = false);

        /// <summary>
        /// Only Path is required; the other seven parameters are optional, with Encrypt defaulting
        /// to false and CloneFolderStructure to true. Named arguments, e.g. CreateDatabase(path,
        /// Encrypt: true), set one option without listing the ones before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(66)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Database CreateDatabase([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title = "", [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password = "", [System.Runtime.InteropServices.In] bool Encrypt = false, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ClonePath = "", [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CloneSecurityGroup = "", [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CloneGroupPassword = "", [System.Runtime.InteropServices.In] bool CloneFolderStructure = true);

        /// <summary>
        /// SelectScanner and SetupScanner each take only an optional owner handle and return
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(67)]
        public virtual extern void SelectScanner([System.Runtime.InteropServices.In] int hWndOwner = 0);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(68)]
        public virtual extern void SetupScanner([System.Runtime.InteropServices.In] int hWndOwner = 0);

        /// <summary>
        /// The Database argument defaults to null, which marshals as a null interface pointer, and
        /// OCROnly defaults to false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(69)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Scan NewScan([System.Runtime.InteropServices.In] int hWndOwner = 0, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Database __MIDL_0060 = null, [System.Runtime.InteropServices.In] bool OCROnly = false);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(70)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Progress NewProgress([System.Runtime.InteropServices.In] int hWndOwner = 0);

        /// <summary>
        /// IsDirectory, CreateDirectory and DeleteDirectory each take one BSTR path, and only
        /// IsDirectory returns a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(71)]
        public virtual extern bool IsDirectory([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(72)]
        public virtual extern void CreateDirectory([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(73)]
        public virtual extern void DeleteDirectory([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// EnableFunction and DisableFunction take an AuFunctionEnum value from 0 to 27 and return
        /// nothing, so neither gives the caller a status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(74)]
        public virtual extern void EnableFunction([System.Runtime.InteropServices.In] AuFunctionEnum __MIDL_0063);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(75)]
        public virtual extern void DisableFunction([System.Runtime.InteropServices.In] AuFunctionEnum __MIDL_0064);
    }
}
