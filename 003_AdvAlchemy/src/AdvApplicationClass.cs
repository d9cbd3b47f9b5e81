/*
 * Exposes a COM coclass to managed code: every method and the one property getter is an extern
 * InternalCall stub, so the runtime forwards each call to the underlying COM object and no C# body
 * runs. The class attributes carry the identity, event sources and default member that the interop
 * layer uses to create and bind the object. The members with DispIds 51 to 75 are declared twice,
 * once as public virtual methods and once as explicit IApplication implementations, so either
 * reference type reaches the same COM call. Strings cross as BSTRs, object values as VARIANTs and
 * interface arguments as COM interface pointers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AdvAlchemy;
#nullable disable


/// <summary>
/// The ComSourceInterfaces string names two event interfaces separated by null characters and ends
/// with a double null, and the runtime uses it to hook handlers added through the _Event interfaces
/// to the object's connection points. Because of ComImport, creating this class with new asks COM
/// for the object registered under the Guid below, and ClassInterface None stops the runtime from
/// generating a class interface of its own.
/// </summary>
[ComSourceInterfaces("AdvAlchemy._IApplicationEvents\0AdvAlchemy._IAdvApplicationEvents\0\0")]
[Guid("38EEDB58-1D06-49F3-8B0F-C347CCA68EF3")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[DefaultMember("This")]
[ComImport]
public class AdvApplicationClass : IAdvApplication, AdvApplication, _IApplicationEvents_Event, IApplication, IPlugIns, IResourceManager, IDatabaseEditEvents, _IAdvApplicationEvents_Event
{
  /// <summary>
  /// DispId gives the identifier that late-bound IDispatch callers use for this member; the values
  /// run from 51 to 94 down this block and must match what the COM object exposes.
  /// </summary>
  [DispId(51)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern AuCmdStatusEnum GetCmdStatus([In] AuCmdEnum Command);

  /// <summary>
  /// Both enums cross as their underlying integer values, and nothing on the managed side limits
  /// Status to the defined members.
  /// </summary>
  [DispId(52)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SetCmdStatus([In] AuCmdEnum Command, [In] AuCmdStatusEnum Status);

  /// <summary>
  /// The command enum crosses as its integer value, and the result comes back from the COM side
  /// converted to a managed bool.
  /// </summary>
  [DispId(53)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ExecCmd([In] AuCmdEnum Command);

  /// <summary>
  /// The Progress argument is optional; leaving it out passes null, which crosses as a null
  /// interface pointer.
  /// </summary>
  [DispId(54)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ExecBatchCmd(
    [In] [MarshalAs(UnmanagedType.BStr)] string CommandLine,
    [MarshalAs(UnmanagedType.Interface), In] Progress __MIDL_0053 = null);

  /// <summary>
  /// The default path is a compile-time constant, so it is written into each calling assembly
  /// rather than read from here.
  /// </summary>
  [DispId(55)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void LoadOptionsFile([In] [MarshalAs(UnmanagedType.BStr)] string Path = "");

  /// <summary>
  /// Same default handling as LoadOptionsFile: an omitted Path is supplied by the caller's compiler
  /// from the constant declared here.
  /// </summary>
  [DispId(56)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SaveOptionsFile([In] [MarshalAs(UnmanagedType.BStr)] string Path = "");

  /// <summary>
  /// The returned interface pointer is wrapped in a runtime callable wrapper, so the COM object's
  /// lifetime follows that wrapper, not an explicit release.
  /// </summary>
  [DispId(57)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Query NewQuery();

  /// <summary>
  /// hWndOwner is a 32-bit int, so a window handle held as IntPtr must be narrowed first;
  /// IntPtr.ToInt32 throws OverflowException for a handle value above int.MaxValue on a 64-bit
  /// process.
  /// </summary>
  [DispId(58)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Viewer NewViewer(
    [In] int hWndOwner = 0,
    [In] bool bViewerPane = true,
    [In] bool bProfilePane = false);

  /// <summary>
  /// Takes the same 32-bit owner handle as NewViewer, with the same narrowing rule.
  /// </summary>
  [DispId(59)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern TreeView NewTreeView([In] int hWndOwner = 0);

  /// <summary>
  /// The Database argument has no default, so callers always pass an interface reference, possibly
  /// null.
  /// </summary>
  [DispId(60)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Builder NewBuilder(
    [In] [MarshalAs(UnmanagedType.Interface)] Database __MIDL_0057);

  /// <summary>
  /// All three strings cross as BSTRs and the result comes back as a BSTR converted to a managed
  /// string; Default may be omitted.
  /// </summary>
  [DispId(61)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.BStr)]
  public virtual extern string GetOptionsString(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] [MarshalAs(UnmanagedType.BStr)] string Default = "");

  /// <summary>
  /// Unlike the reader above, every argument is required here.
  /// </summary>
  [DispId(62)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void PutOptionsString(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] [MarshalAs(UnmanagedType.BStr)] string Value);

  /// <summary>
  /// The integer counterpart of GetOptionsString: Section and Entry are BSTRs and both the default
  /// and the result are 32-bit ints.
  /// </summary>
  [DispId(63)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern int GetOptionsInteger(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] int Default = 0);

  /// <summary>
  /// The write counterpart of GetOptionsInteger, with no optional arguments.
  /// </summary>
  [DispId(64)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void PutOptionsInteger(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] int Value);

  /// <summary>
  /// Both arguments are optional, so a bare SetOwner() passes 0 and false.
  /// </summary>
  [DispId(65)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SetOwner([In] int hWndOwner = 0, [In] bool Border = false);

  /// <summary>
  /// Only Path is required; every later argument has a default, and C# named arguments let a caller
  /// set, for example, Encrypt without supplying Title and Password.
  /// </summary>
  [DispId(66)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Database CreateDatabase(
    [In] [MarshalAs(UnmanagedType.BStr)] string Path,
    [In] [MarshalAs(UnmanagedType.BStr)] string Title = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string Password = "",
    [In] bool Encrypt = false,
    [In] [MarshalAs(UnmanagedType.BStr)] string ClonePath = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string CloneSecurityGroup = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string CloneGroupPassword = "",
    [In] bool CloneFolderStructure = true);

  /// <summary>
  /// Takes the same narrowed 32-bit owner handle as the other window-related calls.
  /// </summary>
  [DispId(67)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SelectScanner([In] int hWndOwner = 0);

  /// <summary>
  /// Same single optional owner-handle argument as SelectScanner.
  /// </summary>
  [DispId(68)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SetupScanner([In] int hWndOwner = 0);

  /// <summary>
  /// All three arguments are optional; the Database default of null crosses as a null interface
  /// pointer.
  /// </summary>
  [DispId(69)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Scan NewScan(
    [In] int hWndOwner = 0,
    [In] [MarshalAs(UnmanagedType.Interface)] Database __MIDL_0060 = null,
    [In] bool OCROnly = false);

  /// <summary>
  /// Returns a Progress interface, the same type that ExecBatchCmd accepts as its optional second
  /// argument.
  /// </summary>
  [DispId(70)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Progress NewProgress([In] int hWndOwner = 0);

  /// <summary>
  /// Path crosses as a BSTR, and the answer comes back converted to a managed bool.
  /// </summary>
  [DispId(71)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool IsDirectory([In] [MarshalAs(UnmanagedType.BStr)] string Path);

  /// <summary>
  /// Path crosses as a BSTR; nothing is returned, so any failure reaches the caller only as a COM
  /// error the runtime raises as an exception.
  /// </summary>
  [DispId(72)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void CreateDirectory([In] [MarshalAs(UnmanagedType.BStr)] string Path);

  /// <summary>
  /// Same shape as CreateDirectory: one BSTR path and no result.
  /// </summary>
  [DispId(73)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void DeleteDirectory([In] [MarshalAs(UnmanagedType.BStr)] string Path);

  /// <summary>
  /// The enum crosses as its integer value.
  /// </summary>
  [DispId(74)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void EnableFunction([In] AuFunctionEnum __MIDL_0063);

  /// <summary>
  /// Mirror of EnableFunction with the same single enum argument.
  /// </summary>
  [DispId(75)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void DisableFunction([In] AuFunctionEnum __MIDL_0064);

  /// <summary>
  /// Returns the IItemCopier interface directly rather than one of the coclass-style types used by
  /// the New methods.
  /// </summary>
  [DispId(76)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern IItemCopier CopyItems();

  /// <summary>
  /// The database is passed as an interface pointer and nothing is returned.
  /// </summary>
  [DispId(77)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void LoginDatabase(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDatabase);

  /// <summary>
  /// Only pDatabase is required; the three credential strings are optional BSTRs.
  /// </summary>
  [DispId(78)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void ReLoginDatabase(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDatabase,
    [In] [MarshalAs(UnmanagedType.BStr)] string SecurityGroup = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string GroupPassword = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string DatabasePassword = "");

  /// <summary>
  /// The field crosses as an interface pointer and the result is a 32-bit int.
  /// </summary>
  [DispId(79)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern int GetPrecision([In] [MarshalAs(UnmanagedType.Interface)] Field pField);

  /// <summary>
  /// Takes a Field like GetPrecision but returns a bool.
  /// </summary>
  [DispId(80)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool GetThousandSeparator(
    [In] [MarshalAs(UnmanagedType.Interface)] Field pField);

  /// <summary>
  /// The result is marshalled as a VARIANT, so the managed object may hold any type the COM side
  /// places in it; Field is a plain int with no enum.
  /// </summary>
  [DispId(81)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Struct)]
  public virtual extern object GetSystemFieldValue(
    [In] [MarshalAs(UnmanagedType.Interface)] Item pItem,
    [In] int Field);

  /// <summary>
  /// Val crosses as a VARIANT, so the managed type of the object decides the variant type sent.
  /// </summary>
  [DispId(82)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SetSystemFieldValue(
    [In] [MarshalAs(UnmanagedType.Interface)] Item pItem,
    [In] int Field,
    [In] [MarshalAs(UnmanagedType.Struct)] object Val);

  /// <summary>
  /// bRetry is optional and false when omitted; the result is an ITransaction interface.
  /// </summary>
  [DispId(83)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern ITransaction BeginTransaction(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDatabase,
    [In] bool bRetry = false);

  /// <summary>
  /// Both arguments are required, unlike most flags in this class.
  /// </summary>
  [DispId(84)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void DatabaseReadOnly(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDatabase,
    [In] bool bReadOnly);

  /// <summary>
  /// vSource is marshalled as a VARIANT, so the call accepts any object the interop layer can
  /// convert.
  /// </summary>
  [DispId(85)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SaveRelativeFile(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDatabase,
    [In] [MarshalAs(UnmanagedType.BStr)] string RelativePath,
    [In] [MarshalAs(UnmanagedType.Struct)] object vSource);

  /// <summary>
  /// The five out parameters are all assigned by the call, so a caller reads every flag from one
  /// round trip instead of separate queries.
  /// </summary>
  [DispId(86)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void GetSecurityInfo(
    [In] [MarshalAs(UnmanagedType.BStr)] string DbPath,
    out bool pRemote,
    out bool pRemoteSecurity,
    out bool pHasGroups,
    out bool pHasPassword,
    out bool pEncrypted);

  /// <summary>
  /// Returns a System.Array, so callers must cast or iterate it without a compile-time element
  /// type.
  /// </summary>
  [DispId(87)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern Array GetXRefFiles(
    [In] [MarshalAs(UnmanagedType.Interface)] Item pItem);

  /// <summary>
  /// Same Array return as GetXRefFiles for the same Item argument.
  /// </summary>
  [DispId(88)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern Array GetFontFiles(
    [In] [MarshalAs(UnmanagedType.Interface)] Item pItem);

  /// <summary>
  /// Takes no arguments and returns the IWordWheel interface.
  /// </summary>
  [DispId(89)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern IWordWheel NewWordWheel();

  /// <summary>
  /// bMustExist is optional and false when omitted.
  /// </summary>
  [DispId(90)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern LookupTable NewLookupTable(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDb,
    [In] [MarshalAs(UnmanagedType.BStr)] string Name,
    [In] bool bMustExist = false);

  /// <summary>
  /// Takes the same database and name pair as NewLookupTable.
  /// </summary>
  [DispId(91)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void DeleteLookupTable(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDb,
    [In] [MarshalAs(UnmanagedType.BStr)] string Name);

  /// <summary>
  /// Matches CreateDatabase with one extra BSTR, szMirrorPath, inserted after Password, so
  /// positional callers shift every later argument by one compared with CreateDatabase.
  /// </summary>
  [DispId(92)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern Database CreateReflectDatabase(
    [In] [MarshalAs(UnmanagedType.BStr)] string Path,
    [In] [MarshalAs(UnmanagedType.BStr)] string Title = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string Password = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string szMirrorPath = "",
    [In] bool Encrypt = false,
    [In] [MarshalAs(UnmanagedType.BStr)] string ClonePath = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string CloneSecurityGroup = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string CloneGroupPassword = "",
    [In] bool CloneFolderStructure = true);

  /// <summary>
  /// Takes one required bool and returns nothing.
  /// </summary>
  [DispId(93)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void ReflectCopyFiles([In] bool bMirrorFlag);

  /// <summary>
  /// Takes a database and the same int field code as GetSystemFieldValue, returning a BSTR.
  /// </summary>
  [DispId(94)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.BStr)]
  public virtual extern string GetSystemFieldName(
    [In] [MarshalAs(UnmanagedType.Interface)] Database pDatabase,
    [In] int Field);

  /// <summary>
  /// Explicit IApplication implementation: it is reached only through an IApplication reference and
  /// has no DispId of its own.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  extern AuCmdStatusEnum IApplication.GetCmdStatus([In] AuCmdEnum Command);

  /// <summary>
  /// Explicit counterpart of SetCmdStatus, reached through IApplication.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.SetCmdStatus([In] AuCmdEnum Command, [In] AuCmdStatusEnum Status);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern bool IApplication.ExecCmd([In] AuCmdEnum Command);

  /// <summary>
  /// Explicit counterpart of ExecBatchCmd; the default repeats here because defaults come from the
  /// declared type the caller uses.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  extern bool IApplication.ExecBatchCmd(
    [In] [MarshalAs(UnmanagedType.BStr)] string CommandLine,
    [MarshalAs(UnmanagedType.Interface), In] Progress __MIDL_0053 = null);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.LoadOptionsFile(
    [In] [MarshalAs(UnmanagedType.BStr)] string Path = "");

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.SaveOptionsFile(
    [In] [MarshalAs(UnmanagedType.BStr)] string Path = "");

  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern Query IApplication.NewQuery();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern Viewer IApplication.NewViewer(
    [In] int hWndOwner = 0,
    [In] bool bViewerPane = true,
    [In] bool bProfilePane = false);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern TreeView IApplication.NewTreeView([In] int hWndOwner = 0);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern Builder IApplication.NewBuilder(
    [In] [MarshalAs(UnmanagedType.Interface)] Database __MIDL_0057);

  /// <summary>
  /// Explicit counterpart of GetOptionsString; a caller holding IApplication uses the Default
  /// constant declared on that interface, not the one on the public method.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.BStr)]
  extern string IApplication.GetOptionsString(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] [MarshalAs(UnmanagedType.BStr)] string Default = "");

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.PutOptionsString(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] [MarshalAs(UnmanagedType.BStr)] string Value);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern int IApplication.GetOptionsInteger(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] int Default = 0);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.PutOptionsInteger(
    [In] [MarshalAs(UnmanagedType.BStr)] string Section,
    [In] [MarshalAs(UnmanagedType.BStr)] string Entry,
    [In] int Value);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.SetOwner([In] int hWndOwner = 0, [In] bool Border = false);

  /// <summary>
  /// Explicit counterpart of CreateDatabase, with the same argument order and defaults.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern Database IApplication.CreateDatabase(
    [In] [MarshalAs(UnmanagedType.BStr)] string Path,
    [In] [MarshalAs(UnmanagedType.BStr)] string Title = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string Password = "",
    [In] bool Encrypt = false,
    [In] [MarshalAs(UnmanagedType.BStr)] string ClonePath = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string CloneSecurityGroup = "",
    [In] [MarshalAs(UnmanagedType.BStr)] string CloneGroupPassword = "",
    [In] bool CloneFolderStructure = true);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.SelectScanner([In] int hWndOwner = 0);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.SetupScanner([In] int hWndOwner = 0);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern Scan IApplication.NewScan(
    [In] int hWndOwner = 0,
    [In] [MarshalAs(UnmanagedType.Interface)] Database __MIDL_0060 = null,
    [In] bool OCROnly = false);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  extern Progress IApplication.NewProgress([In] int hWndOwner = 0);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern bool IApplication.IsDirectory([In] [MarshalAs(UnmanagedType.BStr)] string Path);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.CreateDirectory([In] [MarshalAs(UnmanagedType.BStr)] string Path);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.DeleteDirectory([In] [MarshalAs(UnmanagedType.BStr)] string Path);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.EnableFunction([In] AuFunctionEnum __MIDL_0063);

  [MethodImpl(MethodImplOptions.InternalCall)]
  extern void IApplication.DisableFunction([In] AuFunctionEnum __MIDL_0064);

  /// <summary>
  /// Declared without a DispId, so it has none here, unlike the members above.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  public virtual extern IPlugInHost GetPlugInHost();

  /// <summary>
  /// Explicit IResourceManager property with only a getter, so it cannot be set from managed code.
  /// </summary>
  extern AdvApplication IResourceManager.Application
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    get;
  }

  /// <summary>
  /// Returns a raw IntPtr instead of a wrapped interface, so the runtime does not manage the
  /// returned pointer; the four Guid arguments are passed by reference as [In] only.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern IntPtr GetApiObject(
    [In] [MarshalAs(UnmanagedType.BStr)] string param,
    [In] ref Guid clsidIn,
    [In] ref Guid iidIn,
    [In] IntPtr pIn,
    [In] ref Guid clsidOut,
    [In] ref Guid iidOut);

  /// <summary>
  /// The events object crosses as an interface pointer and nothing is returned.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void SubscribeProfileEdit(
    [In] [MarshalAs(UnmanagedType.Interface)] IItemProfileEditEvents pEvents);
}
