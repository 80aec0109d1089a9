/*
 * Reads the panel's id into TK, runs algorithm 90 and header 91 for raportShort, then sorts t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR05DEKLARACJA : ReportBase
    {
        public void A00()
        {
            TK = (object[])(ReadFieldPanel("OCR05", "id"));
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
