/*
 * Lays out fields in declared order with 4-byte packing: a 32-bit hInstance, then a menu block and
 * a toolbar block embedded by value.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("DA37477C-10B3-46CB-8354-6032952E6950")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    public struct AuPlugInCommand {
        public uint hInstance;
        public AuPlugInMenu Menu;
        public AuPlugInToolBar ToolBar;
    }
}
