/*
 * Declares .NET bindings for a COM component: a viewer class whose extern methods the runtime
 * forwards to the underlying COM object, four IDispatch event interfaces that the component calls
 * back on, and delegate types whose signatures copy individual event methods. Calls flow from .NET
 * into the viewer through its methods, passing items, file paths and command values. Events flow
 * the other way: the component invokes a sink's methods by DispId, and whatever the sink writes to
 * out parameters such as Cancel or Result is returned to the component once the call ends.
 */
using AdvAlchemy;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security;

namespace AdvAlchemy
{
    /// <summary>
    /// ComImport means `new ViewerClass()` creates the registered COM object with this GUID, and
    /// each extern method is forwarded to it. ClassInterfaceType.None stops the runtime from
    /// generating a class interface, so COM sees only the implemented interfaces. The
    /// ComSourceInterfaces string uses the usual format of interface names separated by a null
    /// character and ending in two, naming _IViewerEvents as the source of events.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("761E743D-747B-480D-95BF-7D87D0EDF0B6")]
    [ComSourceInterfaces("AdvAlchemy._IViewerEvents\0\0")]
    public class ViewerClass : IViewer, Viewer, _IViewerEvents_Event
    {
        /// <summary>
        /// The DispIds on this class must match the component's type library, because late-bound
        /// IDispatch calls find members by these numbers rather than by name. The default values
        /// are compiled into each C# call site, so a bare `SetOwner()` passes a window handle of 0
        /// and no border.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOwner([In] int hWndOwner = 0, [In] bool Border = false);

        /// <summary>
        /// The parameter name __MIDL_0205 is kept as it stands. The Item argument is marshaled as a
        /// COM interface pointer.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ViewItem([In] [MarshalAs(UnmanagedType.Interface)] Item __MIDL_0205);

        /// <summary>
        /// Path travels as a BSTR. If the DeleteOnClose argument is left out, it defaults to false
        /// at the call site.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ViewFile([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] bool DeleteOnClose = false);

        /// <summary>
        /// FRestricted sets the type library's restricted flag on this member, which macro and
        /// scripting languages treat as unavailable. The callback object is passed as an interface
        /// pointer, so the component can call back into it.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void ViewRemoteFile([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.Interface)] IViewerCallback ViewerCallback);

        /// <summary>
        /// GetCmdStatus, SetCmdStatus and ExecCmd all identify commands by AuVwrCmdEnum. A status
        /// read from GetCmdStatus can be passed unchanged to SetCmdStatus.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AuCmdStatusEnum GetCmdStatus([In] AuVwrCmdEnum Command);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCmdStatus([In] AuVwrCmdEnum Command, [In] AuCmdStatusEnum Status);

        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ExecCmd([In] AuVwrCmdEnum Command);

        /// <summary>
        /// Each rectangle is passed as four separate 16-bit edges, one for the data area and one
        /// for the image area, so coordinates must fit in -32768 to 32767. Font size and attributes
        /// are also shorts, and color is a 32-bit int.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void SetOverlayPage([In] short Page, [In] [MarshalAs(UnmanagedType.BStr)] string szImage, [In] short cxChar, [In] short cyChar, [In] short rcDataLeft, [In] short rcDataTop, [In] short rcDataRight, [In] short rcDataBottom, [In] short rcImageLeft, [In] short rcImageTop, [In] short rcImageRight, [In] short rcImageBottom, [In] [MarshalAs(UnmanagedType.BStr)] string fontFamily, [In] short fontPoint, [In] short fontAttr, [In] int color);
    }

    /// <summary>
    /// Events on this IDispatch interface arrive through Invoke, matched by DispIds 1 to 13, so a
    /// sink's DispIds must be exactly these values.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("1374A747-E219-4193-9799-DFF9DE080DF1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IApplicationEvents
    {
        /// <summary>
        /// An out parameter must be assigned before the C# method returns, so every handler has to
        /// set Cancel, even just to false. The component reads it after the call returns.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeCommand([In] AuCmdEnum Command, out bool Cancel);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterCommand([In] AuCmdEnum Command);

        /// <summary>
        /// The sink sends the security group and the two passwords back as BSTRs through these out
        /// strings. Like Cancel, each one must be assigned on every path through the handler.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeLogin([In] [MarshalAs(UnmanagedType.Interface)] Database Database, [MarshalAs(UnmanagedType.BStr)] out string SecurityGroup, [MarshalAs(UnmanagedType.BStr)] out string GroupPassword, [MarshalAs(UnmanagedType.BStr)] out string DatabasePassword, out bool Cancel);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterLogin([In] [MarshalAs(UnmanagedType.Interface)] Database Database);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeEvent([In] AuEventEnum EventType, [In] [MarshalAs(UnmanagedType.Interface)] Item Item, out bool Cancel);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterEvent([In] AuEventEnum EventType, [In] [MarshalAs(UnmanagedType.Interface)] Item Item);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterPrint([In] int DocumentsPrinted, [In] int PagesPrinted);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeError([In] [MarshalAs(UnmanagedType.BStr)] string Prompt, out bool Cancel);

        /// <summary>
        /// Result and Cancel both travel back to the caller. Buttons tells the handler which kind
        /// of message box prompted the call.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeMessage([In] [MarshalAs(UnmanagedType.BStr)] string Prompt, [In] AuMsgStyleEnum Buttons, [In] [MarshalAs(UnmanagedType.BStr)] string Caption, out AuMsgResultEnum Result, out bool Cancel);

        /// <summary>
        /// Result and Buttons share the type AuBuildWrnEnum, so a handler can return one of the
        /// offered values as the result.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeBuildWarning([In] [MarshalAs(UnmanagedType.BStr)] string Prompt, [In] AuBuildWrnEnum Buttons, out AuBuildWrnEnum Result, out bool Cancel);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DatabaseSelected([In] [MarshalAs(UnmanagedType.Interface)] Database Database);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeContextMenu(out bool Cancel);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnExit();
    }

    /// <summary>
    /// Members, signatures and DispIds here match _IApplicationEvents one for one, but the GUID is
    /// different. A sink is connected through the connection point for one specific GUID, so
    /// implementing one of the two interfaces does not cover the other.
    /// </summary>
    [ComImport]
    [Guid("19E92FE7-B0EA-467F-B7B1-BCEF39B797A5")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFrameXEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeCommand([In] AuCmdEnum Command, out bool Cancel);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterCommand([In] AuCmdEnum Command);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeLogin([In] [MarshalAs(UnmanagedType.Interface)] Database Database, [MarshalAs(UnmanagedType.BStr)] out string SecurityGroup, [MarshalAs(UnmanagedType.BStr)] out string GroupPassword, [MarshalAs(UnmanagedType.BStr)] out string DatabasePassword, out bool Cancel);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterLogin([In] [MarshalAs(UnmanagedType.Interface)] Database Database);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeEvent([In] AuEventEnum EventType, [In] [MarshalAs(UnmanagedType.Interface)] Item Item, out bool Cancel);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterEvent([In] AuEventEnum EventType, [In] [MarshalAs(UnmanagedType.Interface)] Item Item);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterPrint([In] int DocumentsPrinted, [In] int PagesPrinted);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeError([In] [MarshalAs(UnmanagedType.BStr)] string Prompt, out bool Cancel);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeMessage([In] [MarshalAs(UnmanagedType.BStr)] string Prompt, [In] AuMsgStyleEnum Buttons, [In] [MarshalAs(UnmanagedType.BStr)] string Caption, out AuMsgResultEnum Result, out bool Cancel);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeBuildWarning([In] [MarshalAs(UnmanagedType.BStr)] string Prompt, [In] AuBuildWrnEnum Buttons, out AuBuildWrnEnum Result, out bool Cancel);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DatabaseSelected([In] [MarshalAs(UnmanagedType.Interface)] Database Database);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeContextMenu(out bool Cancel);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnExit();
    }

    /// <summary>
    /// The DispIds start at 100 rather than 1. Each of these four events returns a pCancel flag.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("74E68208-6504-437D-A93D-80B4009623B9")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAdvApplicationEvents
    {
        /// <summary>
        /// Four values come back from the handler: two mapping strings and two flags, pDone and
        /// pCancel. All four must be assigned before the handler returns.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeMountRequest([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.BStr)] string Vol, [MarshalAs(UnmanagedType.BStr)] out string pMapFrom, [MarshalAs(UnmanagedType.BStr)] out string pMapTo, out bool pDone, out bool pCancel);

        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLsCheckout([In] [MarshalAs(UnmanagedType.Interface)] Item pItem, [In] [MarshalAs(UnmanagedType.BStr)] string Comment, [In] [MarshalAs(UnmanagedType.BStr)] string Path, out bool pCancel);

        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLsCheckin([In] [MarshalAs(UnmanagedType.Interface)] Item pNewVer, [In] [MarshalAs(UnmanagedType.Interface)] Item pOldVer, [In] [MarshalAs(UnmanagedType.BStr)] string Comment, out bool pCancel);

        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLsUndoCheckout([In] [MarshalAs(UnmanagedType.Interface)] Item pItem, out bool pCancel);
    }

    /// <summary>
    /// Each event here carries an out Cancel flag that the handler must set.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1D4D987E-5EBA-48FE-9BBC-40615406B688")]
    public interface _IBuilderEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnNewItem([In] [MarshalAs(UnmanagedType.Interface)] Item Item, out bool Cancel);

        /// <summary>
        /// Both the folder and the new item are passed as Item interfaces.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnNewFolder([In] [MarshalAs(UnmanagedType.Interface)] Item Folder, [In] [MarshalAs(UnmanagedType.Interface)] Item Item, out bool Cancel);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library. Their parameter
    /// lists copy the matching interface methods, including MarshalAs and out, so a handler with
    /// the same signature fits either one.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IAdvApplicationEvents_OnLsUndoCheckoutEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Item pItem, out bool pCancel);

    /// <summary>
    /// Each delegate with the _IApplicationEvents_ prefix matches one method of that interface by
    /// name and signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IApplicationEvents_AfterCommandEventHandler([In] AuCmdEnum Command);
    [ComVisible(false)]
    public delegate void _IApplicationEvents_AfterLoginEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Database Database);
    [ComVisible(false)]
    public delegate void _IApplicationEvents_AfterPrintEventHandler([In] int DocumentsPrinted, [In] int PagesPrinted);
    [ComVisible(false)]
    public delegate void _IApplicationEvents_BeforeCommandEventHandler([In] AuCmdEnum Command, out bool Cancel);
    [ComVisible(false)]
    public delegate void _IApplicationEvents_BeforeContextMenuEventHandler(out bool Cancel);
    /// <summary>
    /// Handlers of this type have the same duty as the interface method: assign all three strings
    /// and Cancel.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IApplicationEvents_BeforeLoginEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Database Database, [MarshalAs(UnmanagedType.BStr)] out string SecurityGroup, [MarshalAs(UnmanagedType.BStr)] out string GroupPassword, [MarshalAs(UnmanagedType.BStr)] out string DatabasePassword, out bool Cancel);
    [ComVisible(false)]
    public delegate void _IApplicationEvents_DatabaseSelectedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Database Database);
    [ComVisible(false)]
    public delegate void _IApplicationEvents_OnExitEventHandler();

    [ComVisible(false)]
    public delegate void _IBuilderEvents_OnNewItemEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Item Item, out bool Cancel);

    /// <summary>
    /// The _IFrameXEvents_ delegates have the same signatures as their _IApplicationEvents_
    /// counterparts, but they remain separate types, so an instance of one cannot be assigned to a
    /// variable of the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFrameXEvents_AfterCommandEventHandler([In] AuCmdEnum Command);
    [ComVisible(false)]
    public delegate void _IFrameXEvents_AfterLoginEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Database Database);
    [ComVisible(false)]
    public delegate void _IFrameXEvents_AfterPrintEventHandler([In] int DocumentsPrinted, [In] int PagesPrinted);
    [ComVisible(false)]
    public delegate void _IFrameXEvents_BeforeCommandEventHandler([In] AuCmdEnum Command, out bool Cancel);
    [ComVisible(false)]
    public delegate void _IFrameXEvents_BeforeContextMenuEventHandler(out bool Cancel);
    [ComVisible(false)]
    public delegate void _IFrameXEvents_BeforeLoginEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Database Database, [MarshalAs(UnmanagedType.BStr)] out string SecurityGroup, [MarshalAs(UnmanagedType.BStr)] out string GroupPassword, [MarshalAs(UnmanagedType.BStr)] out string DatabasePassword, out bool Cancel);
}
