/*
 * Eight device kinds numbered implicitly from 0. Inserting a member shifts every value after it,
 * so new members go at the end.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("8714A011-FCE2-11D2-AC9F-00C04F799528")]
    public enum AuDeviceEnum {
        auDeviceHardDisk,
        auDeviceCDR,
        auDeviceDirectCD,
        auDeviceISOImage,
        auDeviceISODuplicator,
        auDeviceMO,
        auDeviceJazz,
        auDeviceLogical
    }
}
