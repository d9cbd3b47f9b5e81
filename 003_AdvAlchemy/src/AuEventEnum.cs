/*
 * Eleven event kinds numbered implicitly 0 to 10. Values follow position, so reordering members
 * changes what each number means across the COM boundary.
 */
namespace AdvAlchemy {
    [System.Runtime.InteropServices.Guid("1E876351-0725-11D3-ACA1-00C04F799528")]
    public enum AuEventEnum {
        auEventView,
        auEventPrint,
        auEventRetrieve,
        auEventCopy,
        auEventGather,
        auEventSend,
        auEventLaunch,
        auEventDragDrop,
        auEventPrintPreview,
        auEventOCR,
        auEventModifyAnnotations
    }
}
