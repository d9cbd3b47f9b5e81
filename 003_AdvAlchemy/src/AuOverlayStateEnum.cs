/*
 * Three overlay states, numbered implicitly 0 to 2.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("81C48A51-394E-11D3-ACB2-00C04F799528")]
    public enum AuOverlayStateEnum {
        auOverlayDefined,
        auOverlayInherited,
        auOverlayDisabled
    }
}
