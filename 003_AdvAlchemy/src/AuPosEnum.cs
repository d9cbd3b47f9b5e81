/*
 * Six relative positions numbered implicitly 0 to 5, from auPosRoot to auPosNextSibling.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("698F2DC3-D66C-11D2-AC71-00C04F79A2C1")]
    public enum AuPosEnum {
        auPosRoot,
        auPosParent,
        auPosFirstChild,
        auPosLastChild,
        auPosPrevSibling,
        auPosNextSibling
    }
}
