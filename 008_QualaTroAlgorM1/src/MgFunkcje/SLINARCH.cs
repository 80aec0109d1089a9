/*
 * Archives the current index record after the user confirms. It sums stock for that id in v_kpr
 * where opera is '1', and only a zero sum sets statu to true in mg_slin and refreshes the grid and
 * the MS02 form; otherwise a message is shown and nothing changes.
 */
using System;

namespace QualaTro.Algor.M1.MgFunkcje {
    public class SLINARCH : AlgorBase {
        public void A00()
        {
            // Nothing happens when RecCount returns zero or less.
            il_rek = RecCount();
            if (il_rek > 0)
            {
                x = ShowM("Czy przenieść indeks do archiwum?", "Słownik indeksów", 4, 1);
                if (x == 6)
                {
                    TGr = ReadField("id");
                    // coalesce turns a missing sum into 0, so an index with no stock rows can be
                    // archived.
                    SqlSetCommand(@" SELECT coalesce(sum(stan),0) FROM v_kpr WHERE opera='1' AND id_mg_slin=:_id ");
                    SqlAddParameter("_id", TGr[0]);
                    SqlOpenQuery();
                    TSum = ReadSelect();
                    if (TSum[0] == 0)
                    {
                        SqlSetCommand(@" UPDATE mg_slin SET statu = true WHERE id = :idd ");
                        // s1 keeps the same statement text, with parameter :id, for Tabl and
                        // GridAction; it is not executed here.
                        s1 = " UPDATE mg_slin SET statu = true WHERE id = :id ";
                        SqlAddParameter("idd", TGr[0]);
                        SqlOpenDml();
                        sT = Tabl(s1);
                        GridAction("D", "U", s1);
                        GridRefreshForm("Magazyn", "MS02");
                    }
                    else
                    {
                        ShowM("Stan indeksu niezerowy " + Convert.ToChar(13) + "Przeniesienie do archiwum nie nastąpi!", "Słownik indeksów", 0, 2);
                    }
                }
            }
        }
    }
}
