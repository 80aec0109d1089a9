/*
 * Adds items to an order after a database permission check on the project. It collects the
 * register, order and cost-estimate ids from the open panels and asks the user for a quantity. It
 * passes these to a database function, shows any message it returns and refreshes the order grid.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01ZAMN2P : AlgorBase
    {
        public void A00()
        {
            TP = ReadFieldPanel(new string[] { "PRO00", "id" });
            SqlSetCommand(@" SELECT produkcja.uprawnienia('Z'::text,:_id::text)");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // The permission function's first returned value decides whether the project may still
            // be changed; a false value stops here and sets result to false.
            if (!(S[0]))
            {
                ShowM("Projekt zamknięty", "Komunikat", 0, 2);
                result = false;
                return;
            }
            TR = ReadFieldPanel(new string[] { "PRO01ZAMN1", "id_mg_zam_rejestry" });
            T = ReadFieldPanel(new string[] { "PRO01ZAMN1", "id" });
            TK = ReadFieldPanel(new string[] { "PRO01", "id" });
            projektw = GetToolStripValue("PRO01ZAMN2", "PRO01ZAMN2_projektw");
            if (IsEmpty((object)(projektw)))
            {
                ShowM("Nie wybrano projektu", "Komunikat", 0, 2);
                return;
            }
            ilosc = 1;
            // The prompt offers 1 as the default; Cancel or an empty answer ends the method before
            // any database change.
            ilosc = MyInputBox("Currency", "Podaj ilość elementów", ToString(ilosc), "");
            if ((bool)(ilosc == "Cancel") || IsEmpty((object)(ilosc)))
            {
                return;
            }
            SqlSetCommand(@" SELECT produkcja.wiazki_mat_to_zam_dodaj(:_ilosc::text,:projektw::text,:idr::bigint,:id_kosztorys::bigint,:id_zam::bigint)");
            SqlAddParameterT<string>("projektw", projektw);
            SqlAddParameterT<long>("idr", TR[0]);
            SqlAddParameterT<long>("id_zam", T[0]);
            SqlAddParameterT<long>("id_kosztorys", TK[0]);
            SqlAddParameterT<string>("_ilosc", ilosc);
            SqlOpenQuery();
            KOM = ReadSelect();
            // Any non-empty text the function returns is shown to the user.
            if (KOM[0]!="")
            {
                ShowM(KOM[0],"Komunikat",0,2);
            }
            // The grid is refreshed whether or not a message was shown.
            GridRefresh("PRO01ZAMN2");
        }
    }
}
