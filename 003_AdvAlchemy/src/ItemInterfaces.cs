/*
 * Declares managed views of COM interfaces so .NET code can call a COM component's item objects.
 * Through them it can navigate and create items, copy them, check versions in and out, enumerate
 * collections and edit lookup tables. Every interface is marked ComImport with a fixed GUID, so
 * the runtime routes calls to the COM object, and the InternalCall members have no managed bodies.
 * Interfaces flagged FDispatchable can also be called late-bound through IDispatch by their
 * DispId. Item, Field, Progress and AdvApplication cross as COM interface pointers, and strings
 * cross as BSTRs.
 */
using System;using System.Runtime.InteropServices;using System.Runtime.CompilerServices;using System.Collections;
namespace AdvAlchemy{
	
	/// <summary>
	/// The runtime builds the vtable from member declaration order in a ComImport interface.
	/// Reordering or inserting members here would send early-bound calls to the wrong slot, even
	/// with the DispIds unchanged.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
	[Guid("20810556-9236-4f15-afd9-5c936bb139a5")]
	[ComImport()]
	public interface IItem{
		/// <summary>
		/// Returns another Item chosen by an AuPosEnum value, marshaled back as a COM interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return:MarshalAs(UnmanagedType.Interface)]
		[DispId(30)]
		Item Navigate([In]AuPosEnum NewPosition);
		/// <summary>
		/// Anchor is passed as an interface pointer together with an AuPosEnum position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		void Move([In][MarshalAs(UnmanagedType.Interface)]Item Anchor,[In]AuPosEnum NewPosition);
		/// <summary>
		/// Path is optional, so callers may pass only a position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return:MarshalAs(UnmanagedType.Interface)]
		[DispId(32)]
		Item CreateItem([In]AuPosEnum Position,[In][MarshalAs(UnmanagedType.BStr)]string Path=@"");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return:MarshalAs(UnmanagedType.Interface)]
		[DispId(33)]
		Item CreateFolder([In]AuPosEnum Position);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		void Refresh();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		void Delete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		void Undelete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void Retrieve([In][MarshalAs(UnmanagedType.BStr)]string Path,[In]bool Recursive=false);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void BatchProfile([In]bool Recursive=true);
		/// <summary>
		/// Every parameter after Position is an optional C# default. Those defaults are compiled
		/// into each call site, so changing a default here only affects callers once they are
		/// recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return:MarshalAs(UnmanagedType.Interface)]
		[DispId(39)]
		Item AddFiles([In][MarshalAs(UnmanagedType.BStr)]string Path,[In]AuPosEnum Position,[In]bool Recursive=false,[In]bool BatchProfile=false,[In]AuSortEnum SortOrder=AuSortEnum.auSortNone,[In][MarshalAs(UnmanagedType.BStr)]string ExcludedExtensions=@"",[In][MarshalAs(UnmanagedType.BStr)]string CompoundExtensions=@"",[In][MarshalAs(UnmanagedType.BStr)]string ImageExtensions=@"",[In][MarshalAs(UnmanagedType.BStr)]string OCRExtensions=@"");
		/// <summary>
		/// The result is typed only as System.Array, so callers must know or check its element type
		/// before reading it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		Array GetContent([In]int Offset=0,[In]int MaxBytes=0,[In]bool ApplyAnnotations=false);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		Array GetFullText([In]int MaxBytes=0);
		/// <summary>
		/// FRestricted keeps this member away from macro and scripting clients. MarshalAs Struct
		/// returns a VARIANT as object, which callers must cast themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return:MarshalAs(UnmanagedType.Struct)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(42)]
		object GetContentStream([In]bool ApplyAnnotations=false);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return:MarshalAs(UnmanagedType.Struct)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(43)]
		object GetFullTextStream();
	}
	
	[TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
	[Guid("04b758ce-7a1b-43ef-a4d1-f50a5df6966c")]
	[ComImport()]
	public interface IItemCopier{
		/// <summary>
		/// Read-only: only a getter is declared, returning the application as an interface pointer.
		/// </summary>
		[DispId(1)]
		AdvApplication Application{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Recursive through OverwriteFolders are read/write flags. Each getter and setter shares
		/// one DispId because IDispatch tells property get from put by invoke flags, not by id.
		/// </summary>
		[DispId(2)]
		bool Recursive{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[param: In]
			set;
		}
		[DispId(3)]
		bool IncludeAnnotations{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			set;
		}
		[DispId(4)]
		bool IncludeOcr{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: In]
			set;
		}
		[DispId(5)]
		bool IncludeSubDocuments{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: In]
			set;
		}
		[DispId(6)]
		bool IncludeOverlays{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: In]
			set;
		}
		[DispId(7)]
		bool OverwriteFolders{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[param: In]
			set;
		}
		/// <summary>
		/// Takes the destination Item and an optional Progress argument that defaults to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void Begin([In][MarshalAs(UnmanagedType.Interface)]Item pDest,[In][MarshalAs(UnmanagedType.Interface)]
Progress __MIDL_0395=null);
		/// <summary>
		/// Returns an int computed by the COM object for the given source Item.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		int Count([In][MarshalAs(UnmanagedType.Interface)]Item pSource);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Copy([In][MarshalAs(UnmanagedType.Interface)]Item pSource);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void End();
	}
	
	[TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
	[Guid("13b91495-2a38-4a81-8283-ae49410170c2")]
	[ComImport()]
	public interface IItemLs{
		/// <summary>
		/// All seven values come back as out parameters. The marshaler converts each
		/// callee-allocated BSTR into a managed string and frees the native copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void GetVersionInfo(out uint dwVersion,[Out][MarshalAs(UnmanagedType.BStr)]out string pUser,[Out][MarshalAs(UnmanagedType.BStr)]out string pDate,[Out][MarshalAs(UnmanagedType.BStr)]out string pComment,[Out][MarshalAs(UnmanagedType.BStr)]out string pHostName,[Out][MarshalAs(UnmanagedType.BStr)]out string pHostIp,[Out][MarshalAs(UnmanagedType.BStr)]out string pHostMac);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void GetCheckoutInfo([Out][MarshalAs(UnmanagedType.BStr)]out string pUser,[Out][MarshalAs(UnmanagedType.BStr)]out string pDate,[Out][MarshalAs(UnmanagedType.BStr)]out string pComment,[Out][MarshalAs(UnmanagedType.BStr)]out string pHostName,[Out][MarshalAs(UnmanagedType.BStr)]out string pHostIp,[Out][MarshalAs(UnmanagedType.BStr)]out string pHostMac);
		/// <summary>
		/// The only result is the path returned through pPath; nothing is returned directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Checkout([In]bool bGetDocument,[In][MarshalAs(UnmanagedType.BStr)]string Comment,[Out][MarshalAs(UnmanagedType.BStr)]out string pPath);
		/// <summary>
		/// Reports its result through the pLatestVerId out parameter rather than a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void Checkin([In]bool bPutDocument,[In][MarshalAs(UnmanagedType.BStr)]string Comment,[In]bool bOverwrite,out int pLatestVerId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void UndoCheckout();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void Purge();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void DropVersions();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void Rollback();
	}
	
	/// <summary>
	/// InterfaceIsIUnknown makes this a vtable-only interface with no IDispatch, so calls bind by
	/// slot order and the DispIds play no part in dispatch.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("b4d0c021-d3c9-4a70-8d29-0e796bdeb8e0")]
	[ComImport()]
	public interface IItemProfileEditEvents{
		/// <summary>
		/// Any C# implementation must assign pbCancelled before returning, as the language requires
		/// for out parameters. pFieldValue arrives as a VARIANT converted to object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610678272)]
		void OnBeforeEditProfile([In][MarshalAs(UnmanagedType.Interface)]Item pItem,[In][MarshalAs(UnmanagedType.Interface)]Field pField,[In][MarshalAs(UnmanagedType.Struct)]object pFieldValue,[Out]out bool pbCancelled);
		/// <summary>
		/// Receives only the item and field, without a value or cancel flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610678273)]
		void OnAfterEditProfile([In][MarshalAs(UnmanagedType.Interface)]Item pItem,[In][MarshalAs(UnmanagedType.Interface)]Field pField);
	}
	
	[TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
	[Guid("0f0de0ed-6676-46ed-8ed1-f8b8c9016692")]
	[ComImport()]
	public interface IItems:IEnumerable{
		/// <summary>
		/// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works, and new hides the inherited IEnumerable
		/// member with this marshaled form.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// Only Add and Remove are declared here, each taking one string marshaled as a BSTR.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
	[Guid("a759dcc7-abc1-4830-93be-18448ed8e4e6")]
	[ComImport()]
	public interface ILookupTable{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Add([In][MarshalAs(UnmanagedType.BStr)]string Str);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Remove([In][MarshalAs(UnmanagedType.BStr)]string Str);
	}
}
