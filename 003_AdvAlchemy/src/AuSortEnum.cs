/*
 * auSortNone is 0; ascending name, date and size are 1 to 3, and descending ones are 4 to 6 in the
 * same order, so descending equals ascending plus 3.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("7DAB0E67-55B0-11D3-ACBE-00C04F799528")]
    public enum AuSortEnum {
        auSortNone,
        auSortNameAscending,
        auSortDateAscending,
        auSortSizeAscending,
        auSortNameDescending,
        auSortDateDescending,
        auSortSizeDescending
    }
}
