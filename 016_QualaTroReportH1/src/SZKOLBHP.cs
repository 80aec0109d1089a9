/*
 * Gives this partial ReportBase subclass a method, A02, that sets x to 1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1 {
namespace HrBadaniaBhp {
public partial class SZKOLBHP : ReportBase {
public void A02()
{
x = 1;
}
}
}
}
