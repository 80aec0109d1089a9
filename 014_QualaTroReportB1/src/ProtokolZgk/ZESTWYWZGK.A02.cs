/*
 * Emits the detail table's rows through DruP, reading t2 in triples: each of five columns keeps
 * quantity, price and value at consecutive indices from 3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
    /// <summary>
    /// Generuje wywołania DruP do wyświetlania tabeli z wyszczególnieniem
    /// wyników.
    /// </summary>
    public partial class ZESTWYWZGK:ReportBase
    {
        #region A02 - generuje wywołania podprogramu DruP
        public void A02()
        {
            DruP("p04", "", "", "", "Ilość  ", t2[3], t2[6], t2[9], t2[12], t2[15]);
            // The price row is printed only when ceny is set.
            if (ceny)
                DruP("p05", "", "", "RAZEM", "Cena   ", t2[4], t2[7], t2[10],
                    t2[13], t2[16], "");
            // The last argument totals the five values, e.g. 10, 0, 5, 0, 5 gives 20.
            DruP("p06", "", "", "", "Wartość", t2[5], t2[8], t2[11], t2[14],
                t2[17], t2[5] + t2[8] + t2[11] + t2[14] + t2[17]);
        }
        #endregion
    }
}
