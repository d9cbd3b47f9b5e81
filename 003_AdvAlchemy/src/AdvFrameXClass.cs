/*
 * Binds a managed class to a COM frame object. Every member is extern with InternalCall, so the
 * runtime forwards each call to the COM object and no C# body runs. The public UpdateDisplay and
 * the explicit IFrameX members act on one instance, and events arrive through
 * _IFrameXEvents_Event.
 */
namespace AdvAlchemy {
    /// <summary>
    /// ComImport with a Guid lets new AdvFrameXClass() create the COM object. With
    /// ClassInterfaceType.None, callers reach members only through the listed interfaces or the
    /// public method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("D7F4085E-9396-4058-BD25-ECD4AAE2E510")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("AdvAlchemy._IFrameXEvents\0\0")]
    public class AdvFrameXClass : IAdvFrameX, AdvFrameX, _IFrameXEvents_Event, IFrameX {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void UpdateDisplay();

        /// <summary>
        /// Explicit interface members are reachable only through an IFrameX reference, e.g.
        /// ((IFrameX)frame).BorderStyle. This getter returns an IApplication interface pointer
        /// wrapped for managed use.
        /// </summary>
        extern IApplication IFrameX.AlchemyApplication {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        extern AuBorderStyle IFrameX.BorderStyle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Read-only; the value comes back as a BSTR converted to a managed string.
        /// </summary>
        extern string IFrameX.ProductVersion {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A second UpdateDisplay fills IFrameX's slot explicitly, apart from the public DispId 10
        /// method above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFrameX.UpdateDisplay();
    }
}
