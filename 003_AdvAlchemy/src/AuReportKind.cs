/*
 * Two report kinds, 0 and 1, declared without a Guid attribute.
 */
namespace AdvAlchemy {
    public enum AuReportKind {
        auSummaryReport,
        auDetailedReport
    }
}
