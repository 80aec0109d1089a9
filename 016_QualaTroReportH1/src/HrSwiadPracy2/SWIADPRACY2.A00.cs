/*
 * Resets report state, runs step 90 and the header, asks whether leave is counted in days or
 * hours, then passes tables 14 and 120 to SqlSorti.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracy2
{
    public partial class SWIADPRACY2 : ReportBase
    {
        public void A00()
        {
            rodzaj_w = Coalesce(rodzaj_w, "");
            if (IsEmpty(datap)) datap = DataNowD();
            lp = 0;
            nstrona = false;
            selekcja = true;

            RunAlgor(raportShort, 90);
            Header(raportShort,91);

            g_m = Firma[0];
            // Offers "G" as the prompt default when the first Firma entry is empty.
            g_m = IsEmpty(g_m) ? "G" : g_m;
            
            g_m = MyInputBox("TextBox", "Urlop w dniach (D) czy w godzinach (G)?", g_m, "");
            // Cancel or an empty answer ends the method before the tables load or the sort runs.
            if (g_m == "Cancel" || IsEmpty(g_m)) return;
            TOrder  = Tabl(14);
            TKumul  = Tabl(120);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
