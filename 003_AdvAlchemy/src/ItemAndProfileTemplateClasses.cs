/*
 * Declares managed classes that stand in for COM coclasses, so .NET code can create and call them.
 * Each class is marked ComImport and carries a Guid that acts as its CLSID. Each method is an
 * extern InternalCall, and the runtime supplies its body by forwarding the call to the underlying
 * COM object. ClassInterfaceType.None stops an extra class interface from being generated, so COM
 * sees the members only through the interfaces each class lists. DispId values are the dispatch
 * identifiers for late-bound IDispatch calls, so they must keep matching the server's identifiers.
 * Several ItemClass methods return Item references, which chains navigation and creation calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace AdvAlchemy
{
	#pragma warning disable 1591

	/// <summary>
	/// Open, Close and SetPosition pass straight through to the COM object. Here SetPosition takes
	/// only Left and Top, unlike the four-int SetPosition on the profile template classes.
	/// DefaultMember names This as the default member for reflection-based and late-bound callers.
	/// </summary>
	[Guid("1081B53B-8391-45AD-AF38-FE00716F3FF4")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("This")]
	[ComImport]
	public class ProgressClass : IProgress, Progress
	{
		// Methods
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Open();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(31)]
		public virtual extern  void Close();
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetPosition([In] int Left, [In] int Top);
	}

	/// <summary>
	/// Implements IEnumerable so that foreach works on the COM collection. GetEnumerator carries
	/// DispId -4, the standard COM identifier for the new-enum member. Its custom marshaler wraps
	/// the enumerator the server returns as a .NET IEnumerator. FRestricted hides the member from
	/// scripting clients.
	/// </summary>
	[Guid("D6CC835F-0FEA-45A2-9E32-ECFBE6A14E48")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class ItemsClass : IItems, Items, IEnumerable
	{
		// Methods
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern  IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Marked FCanCreate in the type library. GetVersionInfo returns a uint version number followed
	/// by six strings, each marshaled from a BStr into a .NET string.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("D628707E-8AB4-44BF-BE42-B75ADAB23765")]
	[ComImport]
	public class ItemLsClass : IItemLs, ItemLs
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		public virtual extern  void GetVersionInfo(out uint dwVersion, [MarshalAs(UnmanagedType.BStr)] out string pUser, [MarshalAs(UnmanagedType.BStr)] out string pDate, [MarshalAs(UnmanagedType.BStr)] out string pComment, [MarshalAs(UnmanagedType.BStr)] out string pHostName, [MarshalAs(UnmanagedType.BStr)] out string pHostIp, [MarshalAs(UnmanagedType.BStr)] out string pHostMac);
		/// <summary>
		/// Returns the same six string fields as GetVersionInfo, in the same order, but without the
		/// leading version number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(9)]
		public virtual extern  void GetCheckoutInfo([MarshalAs(UnmanagedType.BStr)] out string pUser, [MarshalAs(UnmanagedType.BStr)] out string pDate, [MarshalAs(UnmanagedType.BStr)] out string pComment, [MarshalAs(UnmanagedType.BStr)] out string pHostName, [MarshalAs(UnmanagedType.BStr)] out string pHostIp, [MarshalAs(UnmanagedType.BStr)] out string pHostMac);
		/// <summary>
		/// Comment is copied into a BStr for the call, and a null string is sent as a null BStr. A
		/// failing HRESULT is rethrown as an exception, so pPath holds a server value only when the
		/// call returns normally.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(10)]
		public virtual extern  void Checkout([In] bool bGetDocument, [In, MarshalAs(UnmanagedType.BStr)] string Comment, [MarshalAs(UnmanagedType.BStr)] out string pPath);
		/// <summary>
		/// pLatestVerId is filled by the server. As with every method here, a failure surfaces as
		/// an exception, so the out value must not be relied on after a caught failure.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Checkin([In] bool bPutDocument, [In, MarshalAs(UnmanagedType.BStr)] string Comment, [In] bool bOverwrite, out int pLatestVerId);
		/// <summary>
		/// UndoCheckout, Purge, DropVersions and Rollback take no arguments and return nothing. On
		/// the managed side, their only visible result is success or an exception.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void UndoCheckout();
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Purge();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		public virtual extern  void DropVersions();
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Rollback();
	}

	/// <summary>
	/// Add and Remove each send one string, marshaled as a BStr. Any result is visible only through
	/// the COM object, since neither method returns a value.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[Guid("F23B89FE-E5F9-46C9-B7CC-8111D86C687C")]
	public class LookupTableClass : ILookupTable, LookupTable
	{
		// Methods
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Add([In, MarshalAs(UnmanagedType.BStr)] string Str);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		public virtual extern  void Remove([In, MarshalAs(UnmanagedType.BStr)] string Str);
	}

	/// <summary>
	/// Colours travel as three separate ints for red, green and blue rather than one packed value.
	/// Each Get/Set pair therefore reads or writes all three components together.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[Guid("BD450A71-21F8-45B5-A5D6-728862DA2D42")]
	public class ProfileTemplateFieldClass : IProfileTemplateField, ProfileTemplateField
	{
		// Methods
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetBackground(out int RedByte, out int GreenByte, out int BlueByte);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetBackground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
		/// <summary>
		/// The out order is Left, Right, Top, Bottom. A caller who passes arguments by position in
		/// left, top, right, bottom order would swap Right and Top with no error raised.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetPosition(out int Left, out int Right, out int Top, out int Bottom);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);
	}

	/// <summary>
	/// Uses the same DispIds, 2 to 7, and the same signatures for colour and position as
	/// ProfileTemplateFieldClass. Font access is added at DispIds 9 and 10.
	/// </summary>
	[Guid("0CD2E296-3A78-490E-A641-8CE66CF28384")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class ProfileTemplateLabelClass : IProfileTemplateLabel, ProfileTemplateLabel
	{
		// Methods
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetBackground(out int RedByte, out int GreenByte, out int BlueByte);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		public virtual extern  void SetBackground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		public virtual extern  void GetPosition(out int Left, out int Right, out int Top, out int Bottom);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);
		/// <summary>
		/// Returns eleven values: the face name, a point size, four style flags, and five int
		/// fields whose names end in Byte. SetFont takes the same eleven values in the same order,
		/// so values read from one label can be passed unchanged to SetFont on another.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetFont([MarshalAs(UnmanagedType.BStr)] out string Name, out int uPointSize, out bool bBold, out bool bItalic, out bool bUnderline, out bool bStrikeout, out int PitchAndFamilyByte, out int CharSetByte, out int OutPrecisionByte, out int ClipPrecisionByte, out int QualityByte);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void SetFont([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int uPointSize, [In] bool bBold, [In] bool bItalic, [In] bool bUnderline, [In] bool bStrikeout, [In] int PitchAndFamilyByte, [In] int CharSetByte, [In] int OutPrecisionByte, [In] int ClipPrecisionByte, [In] int QualityByte);
	}

	/// <summary>
	/// Navigate, CreateItem, CreateFolder and AddFiles each return another Item whose methods can
	/// then be called. The other methods return void, an Array or an object. Optional parameters
	/// have C# defaults that the compiler fills in at the call site, so an omitted argument reaches
	/// the server as that declared literal.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4D31FE82-C477-4D9E-83F1-4A79BBE54415")]
	[ComImport]
	public class ItemClass : IItem, Item
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[return: MarshalAs(UnmanagedType.Interface)]
[DispId(30)]
		public virtual extern  Item Navigate([In] AuPosEnum NewPosition);
		/// <summary>
		/// Anchor is passed to the server as an interface pointer, together with the AuPosEnum
		/// value that places this item relative to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(31)]
		public virtual extern  void Move([In, MarshalAs(UnmanagedType.Interface)] Item Anchor, [In] AuPosEnum NewPosition);
		/// <summary>
		/// When Path is omitted, the declared default is sent. The returned Item is marshaled as an
		/// interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
[return: MarshalAs(UnmanagedType.Interface)]
[DispId(32)]
		public virtual extern  Item CreateItem([In] AuPosEnum Position, [In, MarshalAs(UnmanagedType.BStr)] string Path = "");
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  Item CreateFolder([In] AuPosEnum Position);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(34)]
		public virtual extern  void Refresh();
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Delete();
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Undelete();
		/// <summary>
		/// Recursive defaults to false here but to true on BatchProfile. Omitting the argument
		/// therefore gives the two calls opposite settings.
		/// </summary>
		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Retrieve([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] bool Recursive = false);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(38)]
		public virtual extern  void BatchProfile([In] bool Recursive = true);
		/// <summary>
		/// Only Path and Position are required. For example, AddFiles(path, pos, ImageExtensions:
		/// x) leaves Recursive and BatchProfile false, SortOrder as auSortNone, and the other
		/// extension lists at their declared defaults.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  Item AddFiles([In, MarshalAs(UnmanagedType.BStr)] string Path, [In] AuPosEnum Position, [In] bool Recursive = false, [In] bool BatchProfile = false, [In] AuSortEnum SortOrder = AuSortEnum.auSortNone, [In, MarshalAs(UnmanagedType.BStr)] string ExcludedExtensions = "", [In, MarshalAs(UnmanagedType.BStr)] string CompoundExtensions = "", [In, MarshalAs(UnmanagedType.BStr)] string ImageExtensions = "", [In, MarshalAs(UnmanagedType.BStr)] string OCRExtensions = "");
		/// <summary>
		/// The server's array comes back as a managed Array, and its element type is decided by the
		/// server, so callers must cast elements themselves. Offset and MaxBytes default to 0 and
		/// are passed on unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(40)]
		public virtual extern  Array GetContent([In] int Offset = 0, [In] int MaxBytes = 0, [In] bool ApplyAnnotations = false);
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  Array GetFullText([In] int MaxBytes = 0);
		/// <summary>
		/// UnmanagedType.Struct marshals the return as a VARIANT, so the managed result is an
		/// object whose runtime type depends on what the server puts in it. FRestricted hides the
		/// member from scripting clients.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern  object GetContentStream([In] bool ApplyAnnotations = false);
		/// <summary>
		/// Uses the same VARIANT return and restricted flag as GetContentStream, but takes no
		/// annotation argument.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern  object GetFullTextStream();
	}
}
