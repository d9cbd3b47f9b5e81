/*
 * Holds a single member fixed at the value 10000.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("9B050B59-3227-40EC-B2BC-98B58BFF9512")]
    public enum AuPlugInCmdEnum {
        auPlugInCommandAnchor = 10000
    }
}
