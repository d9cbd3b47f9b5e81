/*
 * Feature codes passed to ApplicationClass.EnableFunction and DisableFunction.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("3A9E9BBC-98C1-4005-9776-C65AC7EA873E")]
    public enum AuFunctionEnum {
        /// <summary>
        /// Values are explicit and consecutive from 0 to 27 with no gaps, so the next free code is
        /// 28. The COM side receives these numbers, so existing values must not change.
        /// </summary>
        auFnDesktopTab = 0,
        auFnSecurityTab = 1,
        auFnOverlayTab = 2,
        auFnDatabaseLogTab = 3,
        auFnDataGrabberLogTab = 4,
        auFnDatabaseProperties = 5,
        auFnSearchFoldersTab = 6,
        auFnSearchProfilesTab = 7,
        auFnSearchOptionsTab = 8,
        auFnComplexSearch = 9,
        auFnSimpleSearch = 10,
        auFnTearOffViewer = 11,
        auFnMoveItems = 12,
        auFnDragFromDatabase = 13,
        auFnDropIntoDatabase = 14,
        auFnOCRTab = 15,
        auFnEditDocumentProfiles = 16,
        auFnEditFolderProfiles = 17,
        auFnEditBuiltDocumentProfiles = 18,
        auFnEditBuiltFolderProfiles = 19,
        auFnRearrangePanes = 20,
        auFnSaveSearchTab = 21,
        auFnSearchSettingsTab = 22,
        auFnSettingsThumbnailTab = 23,
        auFnSettingsCADTab = 24,
        auFnCheckoutTab = 25,
        auFnVersionTab = 26,
        auFnLsSearchTab = 27
    }
}
