/*
 * Delegate types for two frame events, one taking no arguments and one taking a Database marshaled
 * as a COM interface pointer; both stay hidden from COM.
 */
namespace AdvAlchemy {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IFrameXEvents_OnExitEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IFrameXEvents_DatabaseSelectedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Database Database);
}
