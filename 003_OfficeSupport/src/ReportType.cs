/*
 * Names report item kinds with fixed numeric codes, leaving 5 to 9 and 11 unassigned.
 */
namespace OfficeSupport {
    public enum ReportType {
        Unknown = 0,
        ReportData = 1,
        Parameter = 2,
        Sum = 3,
        Current = 4,


        End = 10,
        Goto = 12
    }
}
