/*
 * Resets the counters, runs RunAlgor and Header with selekcja raised, calls SqlSorti, then emits
 * one Razem row from the counters via DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzStat
{
    public partial class BZSTATYSTYKA : QualaTro.Algor.ReportBase
    {
        #region Metody

        public void A00()
        {
    

            lp = 0;
            m_zmiana = 0;
            m_dyzur = 0;
            m_nadl = 0;
            b_brak = 0;
            b_urlop = 0;
            b_nieob = 0;
            b_ident = 0;
            b_godz = 0;

            // selekcja is true only around these two calls and is false again before SqlSorti.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;


            // ***** Kod algorytmu .... *****
            TKumul = Tabl(0);
            TOrder = Tabl(0);


            SqlSorti("t", TOrder, TKumul);

            // The m_ fields and b_godz pass through MinToGodz, while b_brak to b_ident go out as
            // raw counts.
            DruP(
		"p02","","","","","Razem","","",
                MinToGodz(m_zmiana),
		MinToGodz(m_dyzur),
		MinToGodz(m_nadl),
		b_brak,
		b_urlop,
		b_nieob,
		b_ident,
		MinToGodz(b_godz)
	    );
        }

        #endregion
    }
}
