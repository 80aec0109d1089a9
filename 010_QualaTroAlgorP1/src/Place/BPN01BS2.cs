using System.Linq;

namespace QualaTro.Algor.P1.Place
{
    public class BPN01BS2 : AlgorBase
    {
        public void A00()
        {

            il = RecCount();
            if (il > 0)
            {

                T1 = ReadField("id");
                r = ToInt(rokKal);
                m = ToInt(mcKal);
                TN = RMKalArchiw("P1", r, m);
                if (TN)
                {
                    ShowM("W archiwalnych miesiącach nie można odblokować list płac ", "Odblokowanie list płac", 0, 2);
                }
                else
                {

                    pn = PanelName();
                    st = GridSelRow();
                    if (IsEmpty(st)) st = T1[0];
                    SqlSetCommand("select id from pl_listy_spec where id in (" + st + ") ");
                    SqlOpenQuery(1, null);
                    dynamic row;
                    while (SqlRead(1, out row))
                    {
                        SqlSetCommand(" UPDATE pl_listy_spec SET status_spec=false WHERE id = :idd;  ");
                        SqlAddParameter("idd", row[0]);
                        SqlOpenDml();
                        GridRefresh(pn, row[0]);
                    }
                }
            }

        }
    }
}
