/*
 * Results numbered 1 to 7 with no member at 0, so default(AuMsgResultEnum) has no name.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("EB861A03-0D2D-11D3-ACA4-00C04F799528")]
    public enum AuMsgResultEnum {
        auOK = 1,
        auCancel = 2,
        auAbort = 3,
        auRetry = 4,
        auIgnore = 5,
        auYes = 6,
        auNo = 7
    }
}
