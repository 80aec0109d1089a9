/*
 * Calls the database function kadry.harmonogram_update_seria for the current record, using values
 * from the HR05V2 or HR04V2 panel, then refreshes that panel's grid and shows any returned
 * message.
 */
namespace QualaTro.Algor.P1.Harmonogramy
{
    public class BHR05VUP1 : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            // Without an id the method only shows a message and stops.
            if (IsEmpty(T[0]))
            {
                ShowM("Dodaj rekord i wprowadź w danym dniu odpowiedni kod do zmiany", "Harmonogramy", 0, 2);
                return;
            }
            pn = MasterPanelName();
            // Any master panel other than HR05V2 is handled as HR04V2 with type P.
            if (pn == "HR05V2")
            {
                T1 = ReadFieldPanel("HR05V2", "okr_zatr", "id");
                st = GridSelRow("HR05V2");
                typ = "B";
            }
            else
            {
                T1 = ReadFieldPanel("HR04V2", "okr_zatr", "id");
                st = GridSelRow("HR04V2");
                typ = "P";
            }

            // With no grid row selected, the panel's id (T1[1]) is passed instead.
            if (IsEmpty(st))
            {
                st = T1[1];
            }

            SqlSetCommand(" SELECT kadry.harmonogram_update_seria(:_st::text,:_o::text,:_typ::text)", 0);
            SqlAddParameterT<string>("_st", st);
            SqlAddParameterT<string>("_o", T1[0]);
            SqlAddParameterT<string>("_typ", typ);
            SqlOpenQuery(0, null);
            KOM = ReadSelect(0);

            if (typ == "B")
            {
                GridRefresh("HR05V2BZ");
            }
            else
            {
                GridRefresh("HR04V2BZ");
            }

            // An empty result means no message is shown.
            if (KOM[0] != "")
            {
                ShowM(KOM[0], "Komunikat", 0, 0);
            }
        }
    }
}
