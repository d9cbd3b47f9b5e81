/*
 * Field types with explicit values 0 to 10. AuPseudoFieldTypeEnum starts at 109, so none of its
 * values collide with these.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("DC3CD78A-FBE8-11D2-AC9E-00C04F799528")]
    public enum AuFieldTypeEnum {
        auFieldUserDefined = 0,
        auFieldFullText = 1,
        auFieldTitle = 2,
        auFieldFileName = 3,
        auFieldDirectory = 4,
        auFieldFileSize = 5,
        auFieldFileDate = 6,
        auFieldFolder = 7,
        auFieldFormat = 8,
        auFieldID = 9,
        auFieldFiled = 10
    }
}
