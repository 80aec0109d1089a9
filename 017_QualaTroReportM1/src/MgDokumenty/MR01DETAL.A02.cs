/*
 * A02 assigns tp the result of one nine-argument Tabl call.
 */
namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01DETAL : QualaTro.Algor.ReportBase
    {
        public void A02() //Szczegóły Dokumentów, Kont
        {
            // Only arguments two, four and nine are non-negative, holding 1, 2 and 3.
            tp =
            Tabl(
                -1, 1, -1, 2, -1, -1, -1, -1, 3   //Nr. dokumentu
                );
        }
    }
}
