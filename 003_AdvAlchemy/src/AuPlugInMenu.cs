/*
 * Fields are laid out in declared order with 4-byte packing, and MenuPath and InsertAfter cross as
 * BSTR pointers.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("3E73FFCE-F472-47E2-94BD-B5DB4EB7CC12")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    public struct AuPlugInMenu {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string MenuPath;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string InsertAfter;

        public int idMenu;
        /// <summary>
        /// Two one-byte fields follow idMenu, so packing pads the struct after them to a 4-byte
        /// boundary.
        /// </summary>
        public byte bSepBefore;
        public byte bSepAfter;
    }
}
