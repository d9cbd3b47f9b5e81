/*
 * Numbers the events a database records, from clearing and building through changes to fields,
 * lookup tables, indexing methods, profiles, overlays and OCR templates. The GUID ties the enum to
 * its COM type library definition.
 */
namespace AdvAlchemy
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Database Event Id's.
    ///</summary>
    [GuidAttribute("8964548B-F9F3-4F71-B0F5-507F19A28886")]
    public enum DatabaseEventId : int
    {
        
        /// <summary>
        /// The lowest value is 1000, not 0, so a default or zeroed DatabaseEventId matches no named
        /// member.
        /// </summary>
        DE_Invalid = 1000,
        
        /// <summary>
        /// The real events run without gaps from 1010 through 1047, and 1001 to 1009 carry no name.
        /// </summary>
        DE_DatabaseIndexCleared = 1010,
        
        DE_DatabaseBuildCleared = 1011,
        
        DE_DatabaseDocumentsCleared = 1012,
        
        DE_DatabaseFoldersCleared = 1013,
        
        DE_DatabaseBuiltToHardDisk = 1014,
        
        DE_DatabaseBuiltToCdRecorder = 1015,
        
        DE_DatabaseBuiltToDirectCd = 1016,
        
        DE_DatabaseBuiltToIsoImage = 1017,
        
        DE_DatabaseBuiltToIsoDuplicator = 1018,
        
        DE_DatabaseBuiltToMo = 1019,
        
        DE_DatabaseBuiltToJazz = 1020,
        
        DE_DatabaseBuiltToLogical = 1021,
        
        DE_DataGrabberRun = 1022,
        
        DE_AddFilesRun = 1023,
        
        DE_DataAdded = 1024,
        
        DE_SharedScannedImagesPurged = 1025,
        
        DE_BuiltDocumentsPurged = 1026,
        
        DE_FilesDropped = 1027,
        
        DE_StopListModified = 1028,
        
        DE_LookupTableCreated = 1029,
        
        DE_LookupTableModified = 1030,
        
        DE_LookupTableDeleted = 1031,
        
        DE_IndexingMethodCreated = 1032,
        
        DE_IndexingMethodModified = 1033,
        
        DE_IndexingMethodDeleted = 1034,
        
        DE_CADSettingsModified = 1035,
        
        DE_FieldCreated = 1036,
        
        DE_FieldModified = 1037,
        
        DE_FieldDeleted = 1038,
        
        DE_FolderProfileModified = 1039,
        
        DE_DocumentProfileModified = 1040,
        
        DE_QueryProfileModified = 1041,
        
        DE_OverlayCreated = 1042,
        
        DE_OverlayModified = 1043,
        
        DE_OverlayDeleted = 1044,
        
        DE_OcrTemplateCreated = 1045,
        
        DE_OcrTemplateModified = 1046,
        
        DE_OcrTemplateDeleted = 1047,
        
        /// <summary>
        /// 1999 closes the block begun at DE_Invalid and leaves 1048 to 1998 unnamed, so a range
        /// check of 1000 through 1999 would also accept those unnamed values.
        /// </summary>
        DE_Maximum = 1999,
    }
}
