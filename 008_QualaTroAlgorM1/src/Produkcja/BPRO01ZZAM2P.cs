/*
 * Adds a user-given number of items from the project chosen in the toolbar to the order selected
 * in PRO01ZZAM1, but only after the database confirms the project is open. It then refreshes the
 * order grid and shows any message the database returns.
 */
using QualaTro.Algor.M1.Produkcja;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01ZZAM2P : AlgorBase
    {
        public void A00()
        {
            TP = ReadFieldPanel(new[] { "PRO00", "id" });
            SqlSetCommand("  select produkcja.uprawnienia('Z'::text,:_id::text)");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // A false first value means the project is closed, so the action stops and result is
            // set to false.
            if (!S[0]) { ShowM("Projekt zamknięty", "Komunikat"); result = false; return; }
            T = ReadFieldPanel(new[] { "PRO01ZZAM1", "id_mg_zam_rejestry", "id" });
            TK = ReadFieldPanel(new[] { "PRO01", "id" });
            projektw = GetToolStripValue("PRO01ZZAM2", "PRO01ZZAM2_projektw");
            // Unlike the closed-project case, this exit leaves result unchanged.
            if (IsEmpty(projektw)) { ShowM("Nie wybrano projektu", "Komunikat"); return; }
            // A value of 1 is shown as the default in the input box.
            ilosc = 1;
            ilosc = MyInputBox("Currency", "Podaj ilość elementów", ToString(ilosc), "");
            if (ilosc == "Cancel" || IsEmpty(ilosc)) return;

            SqlSetCommand("select produkcja.wiazki_mat_to_zam_dodaj(:_ilosc::text,:projektw::text,:idr::bigint,:id_kosztorys::bigint,:id_zam::bigint)");
            SqlAddParameterT<string>("projektw", projektw);
            // T holds the register id and the order id, read in that order from PRO01ZZAM1.
            // Parameters are bound by name, so their order here need not match the command text.
            SqlAddParameterT<long>("idr", T[0]);
            SqlAddParameterT<long>("id_zam", T[1]);
            SqlAddParameterT<long>("id_kosztorys", TK[0]);
            SqlAddParameterT<string>("_ilosc", ilosc);
            SqlOpenQuery();
            KOM = ReadSelect();
            GridRefresh("PRO01ZZAM2");
            // An empty first value means the database has no message to show.
            if (KOM[0] != "") ShowM(KOM[0], "Komunikat");
        }
    }
}
