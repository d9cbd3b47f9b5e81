/*
 * Describes the viewer's events twice: as five delegates for managed handlers and as a
 * dispatch-only COM interface that is called through IDispatch. Each delegate mirrors one
 * interface method's parameters, so a handler of the matching delegate type can serve that event.
 * The Before events return a Cancel flag, while the After events only receive their arguments.
 */
namespace AdvAlchemy {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM registration and type library export; only
    /// the interface below is seen by COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IViewerEvents_BeforeViewEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Item Item, out bool Cancel);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IViewerEvents_AfterViewEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Item Item);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IViewerEvents_BeforeContextMenuEventHandler(out bool Cancel);
    
    /// <summary>
    /// AuVwrCmdEnum is passed by value as an enum, so the command crosses the COM boundary as its
    /// underlying integer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IViewerEvents_BeforeCommandEventHandler([System.Runtime.InteropServices.In] AuVwrCmdEnum Command, out bool Cancel);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IViewerEvents_AfterCommandEventHandler([System.Runtime.InteropServices.In] AuVwrCmdEnum Command);
    
    /// <summary>
    /// These DispIds run from 1 to 5 independently of the tree view interface, where
    /// BeforeContextMenu is 2 rather than 3; handlers must be bound by this interface's numbers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E89C90BC-2999-463E-9208-68DEC21AB3EA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IViewerEvents {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void BeforeView([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Item Item, out bool Cancel);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void AfterView([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Item Item);
        
        /// <summary>
        /// Takes no item, so the arguments alone do not tell a handler which element the menu is
        /// for.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void BeforeContextMenu(out bool Cancel);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void BeforeCommand([System.Runtime.InteropServices.In] AuVwrCmdEnum Command, out bool Cancel);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void AfterCommand([System.Runtime.InteropServices.In] AuVwrCmdEnum Command);
    }
}
