/*
 * Declares the managed views of COM interfaces for resource access, scanning and OCR, search
 * groups, security groups, transactions, tree and document viewers, and a word wheel, plus one
 * event-id enum. Every interface is ComImport and marked dual and dispatchable, so the runtime
 * forwards each call to the underlying COM object; the C# bodies do nothing. Viewers take window
 * handles to attach to a host, and ViewRemoteFile hands the viewer an IViewerCallback it can call
 * back into. The collection interfaces turn COM enumerators into .NET ones, so foreach works over
 * them.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AdvAlchemy {
    /// <summary>
    /// The member order and DispId values must match the COM type library, because a dual interface
    /// is called either through its vtable slot order or by dispatch id.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("CABF1B38-AD0D-4F64-9DE3-58F152F4D083")]
    public interface IResourceManager
    {
        [DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
        AdvApplication Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns a raw IntPtr rather than a marshaled interface, so the runtime applies no COM
        /// reference management to the result and the caller must handle the pointer itself. The
        /// four Guid arguments are ref so each reaches COM as a pointer to a GUID; [In] means
        /// nothing is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IntPtr GetApiObject([In, MarshalAs(UnmanagedType.BStr)] string param, [In] ref Guid clsidIn, [In] ref Guid iidIn, [In] IntPtr pIn, [In] ref Guid clsidOut, [In] ref Guid iidOut);
    }

    [ComImport, Guid("2BE2CD30-30C3-46E2-AB3D-681EEA9E8679"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IResults : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator. The new modifier hides IEnumerable.GetEnumerator, so
        /// foreach over an IResults goes through this COM method.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("FFA466CA-F721-4BB3-A3DD-D3B520768485"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IScan
    {
        /// <summary>
        /// Parameters marked Optional with DefaultParameterValue can be left out by C# callers; the
        /// compiler then passes 0, false and an empty BSTR as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void ScanItem([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In] AuPosEnum Position, [In, Optional, DefaultParameterValue(0)] int PageCount, [In, Optional, DefaultParameterValue(false)] bool OCR, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Template);

        /// <summary>
        /// The defaults here differ from ScanItem: Page 0, PageCount 1, and Insert true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        void ScanItemPage([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In, Optional, DefaultParameterValue(0)] int Page, [In, Optional, DefaultParameterValue(1)] int PageCount, [In, Optional, DefaultParameterValue(true)] bool Insert);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        void ScanFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, DefaultParameterValue(0)] int PageCount);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
        void ScanFilePage([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, DefaultParameterValue(0)] int Page, [In, Optional, DefaultParameterValue(1)] int PageCount, [In, Optional, DefaultParameterValue(true)] bool Insert);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)][return: MarshalAs(UnmanagedType.BStr)]
        string AutoName();

        /// <summary>
        /// Unlike OCRFile, the Recursive, SkipExisting, SkipBuilt and IncludeAnnotations flags all
        /// default to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        void OCRItem([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Template, [In, Optional, DefaultParameterValue(true)] bool Recursive, [In, Optional, DefaultParameterValue(true)] bool SkipExisting, [In, Optional, DefaultParameterValue(true)] bool SkipBuilt, [In, Optional, DefaultParameterValue(true)] bool IncludeAnnotations);

        /// <summary>
        /// The flags default to false here, and the two extension strings default to empty BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
        void OCRFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, DefaultParameterValue(false)] bool Recursive, [In, Optional, DefaultParameterValue(false)] bool SkipExisting, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string ImageExtension, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string OCRExtension);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("CBBC7E2E-12A1-4391-BBF2-3627F6DCAC23")]
    public interface IScanEx
    {
        /// <summary>
        /// The window handle and the showGui flag are passed as plain ints, and the result comes
        /// back as a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
        string ScanSingleDocumentType([In] int hwndParent, [In, MarshalAs(UnmanagedType.BStr)] string documentType, [In] int showGui);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
        string ScanMultipleDocumentTypes([In] int hwndParent, [In] int showGui, [In] int enableScanAhead);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
        string ShowConfigurationDialog([In] int hwndParent, [In, MarshalAs(UnmanagedType.BStr)] string showDocumentType);
    }

    /// <summary>
    /// DefaultMember names "This" as the member a late-bound caller reaches when no member name is
    /// given.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("This"), Guid("EEA0B49A-5CFD-4B21-9DFD-DCAD44306E6E")]
    public interface ISearchGroup
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string DatabasePath, [In, Optional, DefaultParameterValue(0)] int Index);

        /// <summary>
        /// Both arguments are optional, so a call with none passes an empty path and index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Remove([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string DatabasePath, [In, Optional, DefaultParameterValue(0)] int Index);
    }

    [ComImport, Guid("5C6C5D4D-2B2D-46CA-95B2-089AC616A15D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ISearchGroups : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same COM-enumerator bridge as IResults, so foreach over the groups works.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the new group as a SearchGroup interface, which can then take database paths
        /// through its own Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Interface)]
        SearchGroup Add([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("B913B388-6BF3-4EF5-A687-C4C5B8EB8ED2")]
    public interface ISecurityGroups : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Password is optional and defaults to an empty BSTR.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        SecurityGroup Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Password);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    [ComImport, Guid("7E7D1D44-339D-4041-94B2-3AB622FF7119"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITransaction
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Commit();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Rollback();
    }

    /// <summary>
    /// Positions in AddRoot, RemoveRoot, SelectItem and Refresh all default to 0, the same value
    /// GetSelectedItem reports through its out parameter.
    /// </summary>
    [ComImport, Guid("37CED5AA-F8C9-42FB-AC6A-479D1960C8F7"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITreeView
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void SetOwner([In, Optional, DefaultParameterValue(0)] int hWndOwner, [In, Optional, DefaultParameterValue(false)] bool bBorder);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        void AddRoot([In, MarshalAs(UnmanagedType.Interface)] Item Item, [In, Optional, DefaultParameterValue(0)] int Position, [In, Optional, DefaultParameterValue(false)] bool Expand);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        void RemoveRoot([In, Optional, DefaultParameterValue(0)] int Position);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
        void AddAllRoots([In, Optional, DefaultParameterValue(false)] bool Results);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
        void RemoveAllRoots();

        /// <summary>
        /// Item defaults to null, so a caller can pass only a root position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        void SelectItem([In] int RootPosition, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] Item Item);

        /// <summary>
        /// Returns the selected item and writes the root it belongs to into RootPosition. That
        /// value can be passed back to SelectItem or Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)][return: MarshalAs(UnmanagedType.Interface)]
        Item GetSelectedItem(out int RootPosition);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
        void Refresh([In, Optional, DefaultParameterValue(0)] int RootPosition);
    }

    [ComImport, Guid("94A1A136-7342-4771-A670-04536406D2D1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IVh
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void AddItem([In, MarshalAs(UnmanagedType.Interface)] Item item, [In, Optional, DefaultParameterValue(0)] int hWndOwner);

        /// <summary>
        /// The tree view comes back as a plain IDispatch object, so callers must cast it or use
        /// late binding to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.IDispatch)]
        object NewTreeView([In, Optional, DefaultParameterValue(0)] int hWndOwner);
    }

    [ComImport, Guid("21BF4DFF-7ADD-4620-B69D-43F3ABD565E8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IVhList : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same COM-enumerator bridge as IResults.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("6E92492B-63E7-48B1-88E6-6859D6AD214A")]
    public interface IViewer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        void SetOwner([In, Optional, DefaultParameterValue(0)] int hWndOwner, [In, Optional, DefaultParameterValue(false)] bool Border);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        void ViewItem([In, MarshalAs(UnmanagedType.Interface)] Item item);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        void ViewFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Optional, DefaultParameterValue(false)] bool DeleteOnClose);

        /// <summary>
        /// Restricted in the type library. The callback passed here is the object the viewer can
        /// call FindEmbeddedFile on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(33), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void ViewRemoteFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.Interface)] IViewerCallback ViewerCallback);

        /// <summary>
        /// GetCmdStatus, SetCmdStatus and ExecCmd all key viewer commands by AuVwrCmdEnum, so a
        /// caller can check a command's status before running it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
        AuCmdStatusEnum GetCmdStatus([In] AuVwrCmdEnum Command);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        void SetCmdStatus([In] AuVwrCmdEnum Command, [In] AuCmdStatusEnum Status);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
        bool ExecCmd([In] AuVwrCmdEnum Command);

        /// <summary>
        /// Restricted. Each rectangle is split into four shorts (left, top, right, bottom), one set
        /// for the data area and one for the image area; the colour is a single int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void SetOverlayPage([In] short Page, [In, MarshalAs(UnmanagedType.BStr)] string szImage, [In] short cxChar, [In] short cyChar, [In] short rcDataLeft, [In] short rcDataTop, [In] short rcDataRight, [In] short rcDataBottom, [In] short rcImageLeft, [In] short rcImageTop, [In] short rcImageRight, [In] short rcImageBottom, [In, MarshalAs(UnmanagedType.BStr)] string fontFamily, [In] short fontPoint, [In] short fontAttr, [In] int color);
    }

    /// <summary>
    /// FNonExtensible means the dispatch interface cannot gain members at run time, so late-bound
    /// callers can rely only on FindEmbeddedFile.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("EE9F12B9-653A-4D7F-877D-B1E0FE3429DB")]
    public interface IViewerCallback
    {
        /// <summary>
        /// The dispatch id 1610743808 is 0x60020000 in hex. The found path is returned through the
        /// out BSTR ppPath rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        void FindEmbeddedFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.BStr)] string File, [In] bool bShowMsg, [MarshalAs(UnmanagedType.BStr)] out string ppPath);
    }

    [ComImport, Guid("B5B88059-77F4-41EF-A156-CB0EC2D21CD8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IWordWheel
    {
        [DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
        AdvApplication Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The handle is read-only and typed as int, like the other window handles in these
        /// interfaces.
        /// </summary>
        [DispId(2)]
        int hWnd { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        /// <summary>
        /// Takes both a parent window and an edit-control window, plus the Field the list is built
        /// from.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Open([In] int hwndParent, [In] int hwndEdit, [In, MarshalAs(UnmanagedType.Interface)] Field field, [In] bool bFolder);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Close([In, Optional, DefaultParameterValue(false)] bool bSave);

        /// <summary>
        /// The colour is given as three separate int components rather than one packed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void SetBackgroundColor([In] int RedByte, [In] int GreenByte, [In] int BlueByte);
    }

    [Guid("430B35BD-B22B-4DE9-8EDB-7A3AF019B13B")]
    public enum InterDatabaseTocItemEventId
    {
        /// <summary>
        /// Later members without an explicit value count up from here: 0x1388 is 5000, so
        /// DocumentCopiedFromDatabase is 5001 and FolderCopiedToDatabase is 5004.
        /// </summary>
        IDTE_Invalid = 0x1388,
        IDTE_DocumentCopiedFromDatabase,
        IDTE_DocumentCopiedToDatabase,
        IDTE_FolderCopiedFromDatabase,
        IDTE_FolderCopiedToDatabase,
        /// <summary>
        /// Set explicitly to 0x176f (5999), so it does not follow on from the members above it.
        /// </summary>
        IDTE_Maximum = 0x176f,
    }
}
