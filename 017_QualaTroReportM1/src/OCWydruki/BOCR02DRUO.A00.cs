/*
 * Reads the OCR02 panel fields into TK, calls RunAlgor and then Header on raportShort, and finally
 * passes two tables, each taken from Tabl(0), to SqlSorti with "t".
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUO : ReportBase
    {
        public void A00()
        {
            TK = ReadFieldPanel("OCR02", "id", "id_kontr_perso", "numer", "rok_kal", "data");
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
