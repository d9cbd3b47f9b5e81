/*
 * Toolbar description laid out in field order with 4-byte packing, ending in five raw pointers.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("A8E2A436-536D-4622-AB54-042C9E3A6105")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.ComConversionLoss]
    public struct AuPlugInToolBar {
        public uint nButtons;
        public int nButtonPos;
        public byte bSepBefore;
        public byte bSepAfter;
        public uint idBitmap;

        /// <summary>
        /// These IntPtr fields are marked ComConversionLoss and hold bare addresses. Only the
        /// pointer values are copied, so whatever they point to must be read or allocated
        /// separately, for example with Marshal.Copy, and must stay valid while the struct is in
        /// use.
        /// </summary>
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr pnImage;
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr pidTip;
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr pidCommand;
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr pfStyle;
        [System.Runtime.InteropServices.ComConversionLoss]
        public System.IntPtr pfState;
    }
}
