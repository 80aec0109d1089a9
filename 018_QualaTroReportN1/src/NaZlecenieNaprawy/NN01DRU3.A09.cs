using QualaTro.Algor;

namespace QualaTro.Report.N1.NaZlecenieNaprawy
{
    public partial class NN01DRU3 : ReportBase
    {
        /// <summary>
        /// One copy of the work card, printed as NN01A prints its card: the order query (A90), the
        /// header (A91, which blanks the customer when ii is 1) and the work rows (A01).
        /// </summary>
        public void A09()
        {
            TidPanel = ReadField("id");
            raport = "NN01DRU3";
            RunAlgor(raport, 90);
            RunAlgor(raport, 91);
            Header(raport, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
