/*
 * Holds codes in separate numeric bands: 2000 to 2003, one entry at 3000, and 4000 to 4028 in
 * consecutive order. Unlike most enums here, it carries no Guid attribute.
 */
namespace AdvAlchemy {
    public enum AuFclEnum {
        auCanWrite = 2000,
        auCmdToolsReplace = 2001,
        auCmdToolsCopyMove = 2002,
        auInitPlugIns = 2003,
        /// <summary>
        /// AuFunctionEnumOffset alone occupies the 3000 band; no other member falls between 2003
        /// and 4000.
        /// </summary>
        AuFunctionEnumOffset = 3000,
        /// <summary>
        /// This band runs without gaps to auDatabaseOCR at 4028, so a new member here would take
        /// 4029.
        /// </summary>
        auWebAdd = 4000,
        auWebCheckoutInfo = 4001,
        auWebVersionInfo = 4002,
        auWebLsSearch = 4003,
        auSearchOnCd = 4004,
        auLookupFieldDesign = 4005,
        auForceAnnotation = 4006,
        auLibServerAdmin = 4007,
        auAuditLoggingModify = 4008,
        auOverWriteOnCheckin = 4009,
        auViewDocVersions = 4010,
        auRmEditRecord = 4011,
        auRmEditRecordStatus = 4012,
        auRmExecuteDisposition = 4013,
        auRmEditFilePlan = 4014,
        auRmEditPlanComponents = 4015,
        auRmDeclareRecords = 4016,
        auRmViewRecords = 4017,
        auAdmcAdd = 4018,
        auAdmcRetrieve = 4019,
        auAdmcCheckInOut = 4020,
        auDeleteDocVersions = 4021,
        auDatabaseHistory = 4022,
        auDatabaseRetrieve = 4023,
        auDatabasePrint = 4024,
        auDatabaseEdit = 4025,
        auDatabaseAnnotate = 4026,
        auDatabaseScan = 4027,
        auDatabaseOCR = 4028
    }
}
