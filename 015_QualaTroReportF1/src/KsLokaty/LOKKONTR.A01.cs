/*
 * For each row t, A01 sends a header built from t once via DruP, sends a detail line via DruY
 * unless salda is set, and passes t[3] and t[4] to six DTVAdd totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsLokaty
{
    public partial class LOKKONTR : ReportBase
    {
        public void A01()
        {
            if (opis == 0)
            {
                // nazwa keeps its value after this block, so the SALDOKONTR call below reuses it.
                nazwa = t[27] + " " + t[28] + "," + t[29] + "" + t[30];
                DruP("p13", t[0], nazwa, "", "", "", "", "", "");
			// While opis is nonzero, later calls skip the header.
			opis=opis+1;
            }
            // When salda is true, only the DTVAdd totals below run.
            if (salda == false)
            {
                DruY("p03", t[22], t[2], t[13], t[11], t[12], t[6], t[3], t[4]);
            }
            DTVAdd("SUMLOK", "Razem lokata:", t[3], t[4], t[2]);
            DTVAdd("SALDOLOK", "Saldo lokaty:", t[3] + t[4]);
            DTVAdd("SUMKONTR", "Razem kontrahent:", t[3], t[4]);
            DTVAdd("SALDOKONTR", "Saldo kontrahenta:", t[3] + t[4], nazwa);
            DTVAdd("SUMALL", "Razem :", t[3], t[4]);
            DTVAdd("SALDOALL", "Saldo :", t[3] + t[4]);
        }
    }
}
