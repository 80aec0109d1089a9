using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASK01 : ReportBase
    {
        public void A00()
        {
            f0 = ToInt(LengthText("XXXXXXXXXXXXXX", "Arial", 8, 0));
            selekcja = true;
            lp_k = 0; lp_m = 0;
            r_3 = 0m; r_4 = 0m; r_5 = 0m; r_6 = 0m; r_7 = 0m;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // The rows (A11) by rank, contractor and month, then the total (A04).
            TOrder = Tabl(13, 11, 0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul, 11);
            A04();
        }
    }
}
