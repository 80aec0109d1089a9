/*
 * Prints one document line: a p03 row built from the t array, then one p05 row per serial range
 * read from mg_serie for the id in t[12], then a p06 row. It adds this line's figures to the
 * running waga and indobcy totals, and sometimes to an "RAZEM" entry.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01ILOSCIOWY : ReportBase
    {
        public void A01()
        {
            // A positive t[13] replaces t[5], so the printed row, waga and wartosc all use it.
            if (t[13] > 0) t[5] = t[13];

            DruY("p03", t[0], t[15], t[16], t[1], "", t[3], t[4], t[2], t[5], t[6], t[5] * t[6], t[9], t[10], t[14], t[17], t[18], t[19]);

            SqlSetCommand(" SELECT nr_seryjny_od, nr_seryjny_do FROM mg_serie WHERE id_mg_velsavik_pozycje = :id_p ");
            SqlAddParameter("id_p", t[12]);
            SqlOpenQuery(1);
            // kol counts the ranges printed, so only the first range gets the label.
            kol = 0;
            while (SqlRead(1, out dynamic o))
            {
                if (kol == 0)
                {
                    DruP("p05", "", "", "", "Nr seryjne: ", "", "", o[0] + " - " + o[1], "", "", "", "", "", "", "", "", "", "");
                }
                else
                {
                    DruP("p05", "", "", "", "", "", "", o[0] + " - " + o[1], "", "", "", "", "", "", "", "", "", "");
                }
                kol = kol + 1;
            }

            LineMove(-1, "p06");
            DruP("p06", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            // waga keeps adding up across calls, while wartosc is set fresh for each line.
            waga = waga + Round(t[5] * t[11], 2);
            wartosc = Round(t[5] * t[6], 2);
            // The "RAZEM" entry is added only when i[0] is zero.
            if (this.i[0] == 0)
            {
                DTVAdd("FK", "RAZEM", t[5], wartosc);
            }
            indobcy = indobcy + Length(t[10]);
        }
    }
}
