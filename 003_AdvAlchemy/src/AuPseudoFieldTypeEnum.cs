/*
 * Values 109 to 116 sit above AuFieldTypeEnum's 0 to 10, so no value collides with a field type.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("90412D0A-C94D-4286-B589-574498DE82A7")]
    public enum AuPseudoFieldTypeEnum {
        auFieldQuality = 109,
        auFieldOverlay = 110,
        auFieldPath = 111,
        auFieldOcr = 112,
        auFieldPagecount = 113,
        auFieldAnnotation = 114,
        auFieldAnnotationContent = 115,
        auFieldVersion = 116
    }
}
