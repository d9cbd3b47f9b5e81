/*
 * Defines the tree view's dispatch event interface and a delegate for its context-menu event. The
 * event source raises ItemSelected and BeforeContextMenu through IDispatch by DispId, and the
 * delegate gives managed handlers the same out-parameter signature.
 */
namespace AdvAlchemy {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ITreeViewEvents_BeforeContextMenuEventHandler(out bool Cancel);
    
    /// <summary>
    /// Dispatch-only source interface; members are reached through the DispId
    /// values, so those numbers must match the type library.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8186D00D-475D-4AB9-B9AD-156454EE0CF8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ITreeViewEvents {
        
        /// <summary>
        /// Item arrives as a COM interface pointer, and [In] marshals both arguments only into the
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void ItemSelected([System.Runtime.InteropServices.In] int RootPosition, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Item Item);
        
        /// <summary>
        /// Cancel is an out parameter, so each implementation must assign it before returning; the
        /// value travels back to the caller of Invoke.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void BeforeContextMenu(out bool Cancel);
    }
}
