/*
 * The bit values 1, 2 and 4 combine, and auSearchAll is 7, the OR of all three.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("DC3CD78B-FBE8-11D2-AC9E-00C04F799528")]
    public enum AuSearchTypeEnum {
        auSearchContents = 1,
        auSearchProfiles = 2,
        auSearchAnnotations = 4,
        auSearchAll = 7
    }
}
