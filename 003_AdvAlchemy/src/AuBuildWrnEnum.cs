/*
 * Powers of two from 1 to 16, so values combine as bit flags: auWrnIgnore | auWrnLog is 10.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("EB861A01-0D2D-11D3-ACA4-00C04F799528")]
    public enum AuBuildWrnEnum {
        auWrnStop = 1,
        auWrnIgnore = 2,
        auWrnRetry = 4,
        auWrnLog = 8,
        auWrnIgnoreAll = 16
    }
}
