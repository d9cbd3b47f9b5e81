/*
 * Values add together from separate ranges: 0 to 5, 16 to 64, 256 to 768, and 4096. For example,
 * auYesNo | auQuestion | auDefaultButton2 is 4 + 32 + 256 = 292.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("EB861A02-0D2D-11D3-ACA4-00C04F799528")]
    public enum AuMsgStyleEnum {
        auOKOnly = 0,
        auOKCancel = 1,
        auAbortRetryIgnore = 2,
        auYesNoCancel = 3,
        auYesNo = 4,
        auRetryCancel = 5,
        auCritical = 16,
        auQuestion = 32,
        auExclamation = 48,
        auInformation = 64,
        auDefaultButton2 = 256,
        auDefaultButton3 = 512,
        auDefaultButton4 = 768,
        auSystemModal = 4096
    }
}
