/*
 * Five data types, numbered implicitly from 0 for auDataText to 4 for auDataTimestamp.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("5055AB93-394A-11D3-ACB2-00C04F799528")]
    public enum AuDataTypeEnum {
        auDataText,
        auDataInteger,
        auDataFloat,
        auDataDate,
        auDataTimestamp
    }
}
