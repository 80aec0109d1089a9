/*
 * A00 resets counters and flags, picks the year and month from staz_data or, if it is empty, from
 * rokKal and mcKal, then runs RunAlgor and Header on raportShort and calls SqlSorti with two
 * Tabl(0) tables.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{   // Deklaracja
    public partial class ZASWNAGSTAZODG : ReportBase
    {
        public void A00()
        {   // Deklaracja zmiennych
            y = 0;
            #region staz
            if (IsEmpty(staz_data))
            {
                _roki = rokKal;
                _mci = mcKal;
            }
            else
            {
                // Reads four characters from index 0 and two from index 5, so staz_data is
                // expected to be at least seven characters long.
                _roki = Substring(staz_data, 0, 4);
                _mci = Substring(staz_data, 5, 2);
            }
            #endregion
            lp = 0;
            nowa = false;
            selekcja = true;
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
