/*
 * Lists the command numbers a viewer accepts, as int-backed enum values tagged with a COM GUID.
 * The values fall into blocks by hundreds: 1000 for paging, zoom and view rotation, 1100 for image
 * edits, 1200 for panes, search and list views, and 1300 for profiles, saving, printing and
 * document actions.
 */
namespace AdvAlchemy
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///These values may be passed as command ID parameters to 
    /// IViewer.Command method or used to look-up command text strings 
    /// via the IViewer.get_CommandText method.
    ///</summary>
    [GuidAttribute("DC3CD788-FBE8-11D2-AC9E-00C04F799528")]
    public enum AuVwrCmdEnum : int
    {
        
        /// <summary>
        /// Zero is both the unknown command and the value of any uninitialized field of this type,
        /// so a command that was never set reads as auVwrUnknown.
        /// </summary>
        auVwrUnknown = 0,
        
        /// <summary>
        /// Numbers jump from 0 to 1000, and from the end of each block to the next hundred, so code
        /// must not step through commands by adding one across blocks.
        /// </summary>
        auVwrFirstPage = 1000,
        
        auVwrNextPage = 1001,
        
        auVwrPrevPage = 1002,
        
        auVwrLastPage = 1003,
        
        auVwrGoToPage = 1004,
        
        auVwrZoomIn = 1005,
        
        auVwrZoomOut = 1006,
        
        auVwrActualSize = 1007,
        
        auVwrBestFit = 1008,
        
        auVwrFitToHeight = 1009,
        
        auVwrFitToWidth = 1010,
        
        auVwrRotateLeft = 1011,
        
        auVwrRotateRight = 1012,
        
        auVwrEditImage = 1100,
        
        /// <summary>
        /// This is distinct from auVwrRotateLeft: the two rotations carry separate numbers, 1011
        /// against 1101, so one can't stand in for the other.
        /// </summary>
        auVwrEditRotateLeft = 1101,
        
        auVwrEditRotateRight = 1102,
        
        auVwrFlipHorizontal = 1103,
        
        auVwrFlipVertical = 1104,
        
        auVwrDeskew = 1105,
        
        auVwrDespeckle = 1106,
        
        auVwrInvert = 1107,
        
        auVwrSmooth = 1108,
        
        auVwrCrop = 1109,
        
        auVwrRemoveBorders = 1110,
        
        auVwrRemoveLines = 1111,
        
        auVwrRemoveHoles = 1112,
        
        auVwrRepairLines = 1113,
        
        auVwrThumbnails = 1200,
        
        auVwrPanningWindow = 1201,
        
        auVwrSearch = 1202,
        
        auVwrNextHit = 1203,
        
        auVwrPrevHit = 1204,
        
        auVwrSynchImage = 1205,
        
        auVwrListView = 1206,
        
        auVwrDetailView = 1207,
        
        auVwrThumbnailView = 1208,
        
        auVwrProfileTemplate = 1300,
        
        auVwrProfileCustom = 1301,
        
        auVwrProfileAll = 1302,
        
        auVwrSave = 1303,
        
        auVwrUndo = 1304,
        
        auVwrLaunch = 1305,
        
        auVwrPrint = 1306,
        
        auVwrSendToMail = 1307,
        
        auVwrAnnotate = 1308,
        
        auVwrSettings = 1309,
        
        auVwrCopy = 1310,
        
        auVwrGather = 1311,
        
        auVwrSelectAll = 1312,
        
        auVwrDraft = 1313,
        
        auVwrNormal = 1314,
        
        auVwrPreview = 1315,
        
        auVwrWrapText = 1316,
        
        auVwrGridLines = 1317,
        
        auVwrSynchContents = 1318,
        
        auVwrUpOneLevel = 1319,
        
        auVwrOpenCompound = 1320,
        
        auVwrCloseCompound = 1321,
        
        auVwrScanToDocument = 1322,
        
        auVwrRescanSelectedPages = 1323,
    }
}
