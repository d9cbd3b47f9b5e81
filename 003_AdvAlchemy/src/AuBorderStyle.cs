/*
 * Lists four border styles, 0 to 3, used by IFrameX.BorderStyle.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("D6A9816A-30B4-4A95-9381-3C9FEA4C57A1")]
    public enum AuBorderStyle {
        auBorderNone,
        auBorderSingle,
        auBorderDialog,
        auBorderThick
    }
}
