/*
 * Command states 0 to 4, read by GetCmdStatus and written by SetCmdStatus; auCmdNotAvailable is 0.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("93091797-FB23-11D1-82C3-00C04F97AB58")]
    public enum AuCmdStatusEnum {
        auCmdNotAvailable,
        auCmdEnabled,
        auCmdGrayed,
        auCmdEnabledChecked,
        auCmdGrayedChecked
    }
}
