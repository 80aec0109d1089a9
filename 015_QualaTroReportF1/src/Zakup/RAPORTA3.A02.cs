/*
 * A02 builds a twelve-entry table in tp, then calls DTVDru with three strings.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA3 : ReportBase
    {
        public void A02()
        {
            tp = Tabl(new object[] {
                -1, -1, -1, -1, -1, -1, -1, 1, 2, -1, 3, 4 });
            // Runs after tp is assigned; the third argument is the same text as the field name tp.
            DTVDru("VATKONTR", "p02", "tp");
        }
    }
}
