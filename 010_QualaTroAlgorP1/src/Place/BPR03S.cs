using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.Place
{
    public class BPR03S : AlgorBase
    {
        public void A00()
        {
            // Nothing is read or shown unless RecCount reports at least one record.
            il = RecCount();

            if (il > 0)
            {
                // T keeps the order id, status, d_zakon, so T[0] feeds the query, T[1] picks the
                // branch and T[2] the colour.
                T = (object[])(ReadField(new string[] { "id", "status", "d_zakon" }));

                SqlSetCommand(" SELECT id, zlepr, nazwisko, imie FROM place.v_pl_komornik WHERE id = :id ", 0);
                SqlAddParameter("id", T[0]);

                SqlOpenQuery(0);
                // TGrid follows the SELECT column order, so TGrid[2] and TGrid[3] are nazwisko and
                // imie.
                TGrid = (object[])ReadSelect(0);

                // A true status marks an archived record, so this branch restores it with status
                // false and colour 0.
                if (T[1]) 
                {
                    p1 = "Czy przywrócić zapis o " + TGrid[2] + " " + TGrid[3] + " z archiwum?";
                    p2 = "false";
                    p3 = "Zapis o " + TGrid[2] + " " + TGrid[3] + " został przywrócony z archiwum";
                    p4 = "0";
                }
                else
                {
                    p1 = "Czy przenieść zapis o " + TGrid[2] + " " + TGrid[3] + " do archiwum?";
                    p2 = "true";
                    p3 = "Zapis o " + TGrid[2] + " " + TGrid[3] + " został przeniesiony do archiwum";
                    // Archiving uses colour 11 when d_zakon is empty, otherwise 12.
                    p4 = IsEmpty(T[2]) ? 11 : 12;
                }

                x = ShowM(p1, "Zajęcia komornicze", 4, 1);

                // The update runs only when the dialog returns 6.
                if (x == 6)
                {
                    s1 = " UPDATE pl_komornik SET status ='" + p2 + "'," + "icolor='" + p4 + "' WHERE id = :id ";
                    sT = Tabl(s1);
                    status = GetToolStripValue("PR03", "PR03_status");

                    // GridAction gets "U" only for this exact toolbar filter text; any other
                    // filter passes "D".
                    if (status == "status=true or status = false")
                    {
                        GridAction("U", "U", s1);
                    }
                    else
                    {
                        GridAction("D", "U", s1);
                    }

                    ShowM(p3, "Zajęcia komornicze", 0, 0);
                }
            }
        }
    }
}
