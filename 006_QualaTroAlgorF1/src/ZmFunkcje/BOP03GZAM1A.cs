/*
 * Calls one of two database functions depending on the active master panel, shows any message it
 * returns, and refreshes the affected grids. For OP03 and OR01, the selected grid rows, or the
 * current record's id when nothing is selected, are passed as text to zam.zam_wlasne_dubel. Under
 * OR01 the returned string may begin with an order id before a "#", which triggers an extra
 * filtered check and a refresh of that row. Any other panel sends the current record id to
 * zam.zam_wlasne_z_zam_obcego.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;


using System.Linq.Expressions;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class BOP03GZAM1A : AlgorBase
    {
        public void A00()
        {
            masterpanelname = MasterPanelName();

            if (masterpanelname == "OP03")
            {
                T = ReadField("id");
                st = GridSelRow();

                // If GridSelRow returns nothing, the first id read from the current record is used
                // as the only key.
                if (IsEmpty(st))
                    st = ToString(T[0]);

                SqlSetCommand(@" SELECT zam.zam_wlasne_dubel(:st::text, 1::integer);");
                SqlAddParameterT<string>("st", st);
                SqlOpenQuery();

                KOM = ReadSelect();

                // An empty first value means the function had no message to show.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }

                GridRefresh("OP03");
                GridSetComboSelectMyForm("OR01SPEC", "id_mg_zam_wlasne_poz");
            }
            else if (masterpanelname == "OR01")
            {
                T = ReadField("id");
                st = GridSelRow();

                if (IsEmpty(st))
                    st = ToString(T[0]);

                int id_zam = 0;

                SqlSetCommand(@" SELECT zam.zam_wlasne_dubel(:st::text, 1::integer);");
                SqlAddParameterT<string>("st", st);
                SqlOpenQuery();

                KOM = ReadSelect();

                if (KOM[0] != "")
                {
                    // A reply such as "123#text" is split so that part 0 becomes id_zam through
                    // ToInt and part 1 is displayed. Without "#", id_zam stays 0 and the existence
                    // check below is skipped.
                    if (Contains(KOM[0], "#"))
                    {
                        kom = Split(KOM[0], "#", 1);
                        id_zam = ToInt(Split(KOM[0], "#", 0));
                        ShowM(kom, "Komunikat", 0, 2);
                    }
                    else
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                }

                T = ReadFieldPanel("OR01", "id");
                st = GridSelRow("OR01");
                if (IsEmpty(st))
                    st = ToString(T[0]);

                c = ",";
                // st may hold comma-separated ids, so "5,8" refreshes rows 5 and 8 one at a time.
                TI = SplitToTabl(st, c);

                foreach (var tv_key in TI)
                {
                    GridRefresh("OR01", ToInt(tv_key));
                }

                if (id_zam != 0)
                {
                    rr = GetToolStripValue("OR01", "OR01_rok_kal");
                    rej = GetToolStripValue("OR01", "OR01_id_mg_zam_rejestry");

                    // The new row is refreshed into OR01 only if it matches the register and year
                    // chosen in the toolstrip. rok_kal is cast to text and matched against rr with
                    // the ~ regex operator.
                    SqlSetCommand(
                       @"select exists (select 1 from mg_zam_wlasne where id_mg_zam_rejestry=:rej and rok_kal::text~:rr and id=:id_zam)");

                    SqlAddParameterT<long>("id_zam", id_zam);
                    SqlAddParameterT<string>("rr", rr);
                    SqlAddParameterT<long>("rej", rej);
                    SqlOpenQuery();

                    R = ReadSelect();

                    if (R[0]) GridRefresh("OR01", id_zam);
                }

                GridSetComboSelectMyForm("OR01SPEC", "id_mg_zam_wlasne_poz");
                GridRefresh("OP03GZAM2");
            }
            else
            {
                T = ReadField("id");
                // OR02's id is read before the call so that grid can be refreshed afterwards.
                T1 = ReadFieldPanel("OR02", "id");

                SqlSetCommand(@" SELECT zam.zam_wlasne_z_zam_obcego(:id::bigint,1::int) ");
                SqlAddParameterT<long>("id", T[0]);
                SqlOpenQuery();

                KOM = ReadSelect();

                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }

                GridRefreshMyForm("OR02", T1[0]);
                GridRefresh("OR02ZW");
                GridRefreshForm("Zamówienia", "OR01");
            }
        }
    }
}
