/*
 * Declares managed views of COM interfaces for a plug-in host, its plug-ins, profile templates and
 * their items, a progress object and a query object, so .NET code can call the unmanaged
 * application and be called by it. Every interface is marked ComImport, so the runtime supplies no
 * implementation and each call goes through a runtime-callable wrapper to the COM object that
 * exposes the matching GUID. Interfaces marked InterfaceIsIUnknown are bound only by vtable slot,
 * while the dual ones can also be reached late-bound through their DispId values. Host and plug-in
 * references pass back and forth: IPlugInHost returns plug-ins, and IPlugInX.Init receives a host.
 */
using System;
using System.Collections;          // For IEnumerator, IEnumerable
using System.Runtime.InteropServices;   // Needed for all Com interop
using System.Runtime.CompilerServices;  // Needed for MethodImpl
using System.Reflection;           // Needed for DefaultMember

namespace AdvAlchemy
{
    /// <summary>
    /// The GUID must equal the interface ID the COM object answers to in QueryInterface, or a cast
    /// from the wrapper fails with InvalidCastException. Because the interface is IUnknown-only,
    /// the runtime calls members by their slot in declaration order, so reordering, inserting or
    /// removing a member shifts every later call onto the wrong native function.
    /// </summary>
    [ComImport, Guid("B9C5D6BA-80B2-42F5-8696-43FDC128C297"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPlugInHost
    {
        [DispId(1610678272)]
        AdvAlchemy.IApplication Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a 32-bit value from the host; hInstance and the prompt ID are also passed as
        /// 32-bit integers, and the two flags are marshaled as VARIANT_BOOL, where true is -1 and
        /// false is 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddMenu([In, MarshalAs(UnmanagedType.I4)] int hInstance, [In, MarshalAs(UnmanagedType.BStr)] string MenuPath, [In, MarshalAs(UnmanagedType.BStr)] string InsertAfter, [In, MarshalAs(UnmanagedType.I4)] int idMenuPrompt, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepBefore, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepAfter);

        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddButton([In, MarshalAs(UnmanagedType.I4)] int hInstance, [In, MarshalAs(UnmanagedType.I4)] int nButtonPos, [In, MarshalAs(UnmanagedType.I4)] int idToolBitmap, [In, MarshalAs(UnmanagedType.I4)] int nToolImage, [In, MarshalAs(UnmanagedType.I4)] int idToolTip, [In, MarshalAs(UnmanagedType.I4)] int idPrompt, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepBefore, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepAfter);

        /// <summary>
        /// Looks a plug-in up by its ProgId string, marshaled as a BSTR; what comes back is a COM
        /// interface pointer wrapped for managed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AdvAlchemy.IPlugIn GetPlugIn([In, MarshalAs(UnmanagedType.BStr)] string ProgId);

        /// <summary>
        /// Leaving pPlugIn out sends a null interface pointer; the C# default value is compiled
        /// into each caller, so the native side cannot tell an omitted argument from an explicit
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable([In, MarshalAs(UnmanagedType.I4)] int idCommand, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugIn pPlugIn = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable([In, MarshalAs(UnmanagedType.I4)] int idCommand, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugIn pPlugIn = null);
    }

    /// <summary>
    /// .NET does not carry base-interface slots into a COM-imported derived interface, so the
    /// IPlugInHost members are declared again here, first and in the same order, so that the later
    /// members line up with the extended native vtable.
    /// </summary>
    [ComImport, Guid("6B2F6211-F769-45DC-84E3-9E9721841B3A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPlugInHostX : IPlugInHost
    {
        [DispId(1610678272)]
        AdvAlchemy.IApplication Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddMenu([In, MarshalAs(UnmanagedType.I4)] int hInstance, [In, MarshalAs(UnmanagedType.BStr)] string MenuPath, [In, MarshalAs(UnmanagedType.BStr)] string InsertAfter, [In, MarshalAs(UnmanagedType.I4)] int idMenuPrompt, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepBefore, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepAfter);

        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddButton([In, MarshalAs(UnmanagedType.I4)] int hInstance, [In, MarshalAs(UnmanagedType.I4)] int nButtonPos, [In, MarshalAs(UnmanagedType.I4)] int idToolBitmap, [In, MarshalAs(UnmanagedType.I4)] int nToolImage, [In, MarshalAs(UnmanagedType.I4)] int idToolTip, [In, MarshalAs(UnmanagedType.I4)] int idPrompt, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepBefore, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSepAfter);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AdvAlchemy.IPlugIn GetPlugIn([In, MarshalAs(UnmanagedType.BStr)] string ProgId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable([In, MarshalAs(UnmanagedType.I4)] int idCommand, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugIn pPlugIn = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable([In, MarshalAs(UnmanagedType.I4)] int idCommand, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugIn pPlugIn = null);

        /// <summary>
        /// The command structure is passed by reference, so the native side receives a pointer to
        /// it rather than a copy on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCommand([In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugInX pPlugIn, [In] ref AdvAlchemy.AuPlugInCommand pCommand);

        /// <summary>
        /// Command state travels as an unsigned 32-bit value in both directions, so the setter and
        /// GetCommandState exchange the same flag word.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCommandState([In, MarshalAs(UnmanagedType.I4)] int idCommand, [In, MarshalAs(UnmanagedType.U4)] uint fState, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugIn pPlugIn);

        [return: MarshalAs(UnmanagedType.U4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint GetCommandState([In, MarshalAs(UnmanagedType.I4)] int idCommand, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugIn pPlugIn);

        /// <summary>
        /// The CLSID is passed by reference as the native side expects for a GUID, and the plug-in
        /// comes back through the out parameter rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPlugInByCLSID([In] ref Guid rClsid, [MarshalAs(UnmanagedType.Interface)] out AdvAlchemy.IPlugIn ppPlugIn);
    }

    /// <summary>
    /// Unlike IPlugInHostX, this interface does not repeat its base members, so its slots are
    /// whatever follows IPlugIn's members in the native layout; new members must go after the
    /// existing ones.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0579AE83-A568-42A6-9C1E-2B5ADE3DD763")]
    public interface IPlugInX : IPlugIn
    {
        /// <summary>
        /// Passes four version numbers and the host interface in one call, so an implementation can
        /// keep the host for later calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Init([In, MarshalAs(UnmanagedType.I4)] int nVerMajor, [In, MarshalAs(UnmanagedType.I4)] int nVerMinor, [In, MarshalAs(UnmanagedType.I4)] int nVerBuild, [In, MarshalAs(UnmanagedType.I4)] int nVerPatch, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IPlugInHost pHost);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Uninit();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Call([In, MarshalAs(UnmanagedType.BStr)] string MenuPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable([In, MarshalAs(UnmanagedType.BStr)] string MenuPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable([In, MarshalAs(UnmanagedType.BStr)] string MenuPath);

        /// <summary>
        /// The command ID is unsigned here, while IPlugInHostX and IPlugInHost take it as a signed
        /// int; the same 32 bits are passed, but IDs above int.MaxValue appear negative on the host
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Command([In, MarshalAs(UnmanagedType.U4)] uint idCommand, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.IApplication pApp);
    }

    /// <summary>
    /// Offers the single entry point that hands out the plug-in host.
    /// </summary>
    [ComImport, Guid("C5541F37-339E-4CB0-AB81-95213E90A8F1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPlugIns
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AdvAlchemy.IPlugInHost GetPlugInHost();
    }

    /// <summary>
    /// Dual and non-extensible: calls can go through the vtable or IDispatch, and late-bound
    /// callers may only use the DispIds declared here. This interface does not derive from
    /// IProfileTemplateItem even though DispIds 2 to 7 mirror its members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("694AE8A1-13F6-4CB1-A2D5-7ABE0830BA56")]
    public interface IProfileTemplate
    {
        /// <summary>
        /// Colour channels come back as three separate ints through out parameters rather than one
        /// packed colour value.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBackgrouund(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBackgrouund([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        /// <summary>
        /// The order is Left, Right, Top, Bottom, not the Left, Top, Right, Bottom layout of a
        /// Win32 RECT, so callers must match arguments by name.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPosition(out int Left, out int Right, out int Top, out int Bottom);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);

        /// <summary>
        /// The font is described by a BSTR face name, a point size, four style flags and five
        /// further ints whose names end in Byte; the face name is freed by the marshaler after it
        /// is copied into a managed string.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFont([MarshalAs(UnmanagedType.BStr)] out string Name, out int uPointSize, out bool bBold, out bool bItalic, out bool bUnderline, out bool bStrikeout, out int PitchAndFamilyByte, out int CharSetByte, out int OutPrecisionByte, out int ClipPrecisionByte, out int QualityByte);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int uPointSize, [In] bool bBold, [In] bool bItalic, [In] bool bUnderline, [In] bool bStrikeout, [In] int PitchAndFamilyByte, [In] int CharSetByte, [In] int OutPrecisionByte, [In] int ClipPrecisionByte, [In] int QualityByte);
    }

    /// <summary>
    /// Repeats the IProfileTemplateItem members with the same DispIds and order so its vtable
    /// starts with the base layout; further members would have to follow them.
    /// </summary>
    [ComImport, Guid("4BF1E33B-D3E8-4F52-9217-404433EEA66C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProfileTemplateField : IProfileTemplateItem
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBackground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBackground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPosition(out int Left, out int Right, out int Top, out int Bottom);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);
    }

    /// <summary>
    /// Base contract for template entries; IProfileTemplateField and IProfileTemplateLabel both
    /// begin with exactly these six members in this order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("85164F1D-B3E6-4E67-B80F-F8764CF5C9FF")]
    public interface IProfileTemplateItem
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBackground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBackground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPosition(out int Left, out int Right, out int Top, out int Bottom);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);
    }

    /// <summary>
    /// A COM collection of template items: Count and the indexer read it, Add and Remove change it,
    /// and the enumerator lets foreach walk it.
    /// </summary>
    [ComImport, Guid("0C596019-634A-4986-B3F1-102E388C82E3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IProfileTemplateItems : IEnumerable
    {
        /// <summary>
        /// The return type is a concrete application type here, while IPlugInHost exposes its
        /// Application as IApplication.
        /// </summary>
        [DispId(1)]
        AdvAlchemy.AdvApplication Application
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. Index travels as a VARIANT, so either a number or another VARIANT-compatible
        /// value can be passed, and the object decides how to read it.
        /// </summary>
        [DispId(0)]
        AdvAlchemy.IProfileTemplateItem this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard new-enum ID; the custom marshaler wraps the object's
        /// IEnumVARIANT as a managed IEnumerator, which lets foreach over the collection reach the
        /// native enumeration. The new keyword hides IEnumerable.GetEnumerator so this marshaled
        /// version is the one the interface exposes.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Add takes an int position and returns the new item, whereas the indexer takes an object;
        /// the two use different argument types for Index.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AdvAlchemy.IProfileTemplateItem Add([In, MarshalAs(UnmanagedType.I4)] int Index);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.I4)] int Index);
    }

    /// <summary>
    /// Same layout rule as IProfileTemplateField: the base members come first with matching
    /// DispIds, and the font pair follows at DispIds 9 and 10.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("B5EB9360-BD0F-4F32-81C7-E7CCA1CFFF9A")]
    public interface IProfileTemplateLabel : IProfileTemplateItem
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBackground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBackground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetForeground(out int RedByte, out int GreenByte, out int BlueByte);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPosition(out int Left, out int Right, out int Top, out int Bottom);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);

        /// <summary>
        /// These font members have DispIds 9 and 10 here but 8 and 9 on IProfileTemplate, so
        /// late-bound code must use the ID of the interface it holds.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFont([MarshalAs(UnmanagedType.BStr)] out string Name, out int uPointSize, out bool bBold, out bool bItalic, out bool bUnderline, out bool bStrikeout, out int PitchAndFamilyByte, out int CharSetByte, out int OutPrecisionByte, out int ClipPrecisionByte, out int QualityByte);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int uPointSize, [In] bool bBold, [In] bool bItalic, [In] bool bUnderline, [In] bool bStrikeout, [In] int PitchAndFamilyByte, [In] int CharSetByte, [In] int OutPrecisionByte, [In] int ClipPrecisionByte, [In] int QualityByte);
    }

    /// <summary>
    /// Exposes three members with DispIds 30 to 32; SetPosition here takes only Left and Top,
    /// unlike the four-edge SetPosition on template items.
    /// </summary>
    [ComImport, Guid("A207EE53-229C-48E5-B241-C7F603A7FA7D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), DefaultMember("This")]
    public interface IProgress
    {
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open();

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPosition([In] int Left, [In] int Top);
    }

    /// <summary>
    /// Query terms are added with the Add methods, and the Search methods take the database, result
    /// or group to search as interface arguments.
    /// </summary>
    [ComImport, Guid("3AA0E204-C89A-46E6-9093-F49400E6D3A6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IQuery
    {
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddFullTextQuery([In, MarshalAs(UnmanagedType.BStr)] string bstrValue);

        /// <summary>
        /// bOR defaults to false, and it is marshaled as VARIANT_BOOL, so an omitted flag sends 0
        /// to the object.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddProfileQuery([In, MarshalAs(UnmanagedType.BStr)] string bstrField, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In, MarshalAs(UnmanagedType.VariantBool)] bool bOR = false);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddFolderQuery([In, MarshalAs(UnmanagedType.BStr)] string bstrField, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In, MarshalAs(UnmanagedType.VariantBool)] bool bOR = false);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearQuery();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearResults();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Search([In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.Database pDatabase);

        /// <summary>
        /// pResult and pSearchGroup are optional and default to a null interface pointer.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SearchAgain([In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.Result pResult = null);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SearchGroup([In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.SearchGroup pSearchGroup = null);

        /// <summary>
        /// The owner window handle is passed as a 32-bit int; the query object receives it as is,
        /// without any conversion.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SimpleSearch([In, MarshalAs(UnmanagedType.I4)] int hWndOwner, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.Database pDatabase);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SimpleSearchAgain([In, MarshalAs(UnmanagedType.I4)] int hWndOwner, [In, MarshalAs(UnmanagedType.Interface)] AdvAlchemy.Result pResult);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadResults();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayResults();
    }
}
