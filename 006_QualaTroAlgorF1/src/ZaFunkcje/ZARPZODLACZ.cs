/*
 * Detaches a warehouse receipt document from the selected purchase invoice line. It reads the
 * master invoice and stops if the invoice is cancelled or locked for posting. Otherwise it asks
 * the user to confirm. If confirmed and the line has a linked document, it clears the link on the
 * invoice line, the document header and the document items, calls a database function with -1 and
 * refreshes the grids.
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class ZARPZODLACZ : QualaTro.Algor.AlgorBase
    { //odlacz od faktury zakupowej pozycję
        public void A00()
        {
            //odlaczz od faktury PZ
            DN2 = (object[])ReadFieldMaster("id");
            SqlSetCommand("SELECT coalesce(bloka_dekr,false), d_ksieg, anul FROM ks_faz WHERE id=:_id");
            SqlAddParameter("_id", DN2[0]);
            SqlOpenQuery();
            TBlok = (object[])ReadSelect();
            // a is 1 only when d_ksieg is set and bloka_dekr is true; coalesce turns a null lock
            // into false.
            a = ((!IsEmpty(TBlok[1])) && (TBlok[0] == true)) ? 1 : 0;
            // The cancellation check runs first, so a cancelled invoice shows its own message even
            // if it is also locked.
            if (TBlok[2] == true)
            {
                ShowM("Nie można wykonać funkcji. Faktura anulowana.", "Zakup", 0, 2);
                result = false;
                return;
            };
            if (a == 1)
            {
                ShowM("Nie można wykonać funkcji. Faktura zadekretowana.", "Zakup", 0, 2);
                result = false;
                return;
            };
            tn2 = ShowM("Odłączenie spowoduje pozostawienie nieprzypisanego PZ do faktury zakupowej. Kontynuować?", "Faktury zakupowe", 4, 1);
            // Any other answer skips the update and goes straight to the counter refresh.
            if (tn2 == 6) //Ok jest wcisniete
            {
                // TGr[0] is the invoice line id and TGr[1] is its linked warehouse document id.
                TGr = (object[])ReadField("id","id_mg_velsavik");
                if (!IsEmpty(TGr[1]))
                {
                    SqlSetCommand(" UPDATE ks_faz_poz SET id_mg_velsavik = null, roz_pz = false, id_mg_magazyny = null, id_mg_dowody = null, netto_pz = 0 WHERE id = :idd ");
                    SqlAddParameter("idd", TGr[0]);
                    SqlOpenDml();
                    SqlSetCommand(" UPDATE mg_velsavik SET zlepr = null, id_kontr_perso = null, id_ks_faz = null WHERE id = :id_d ");
                    SqlAddParameter("id_d", TGr[1]);
                    SqlOpenDml();//Update mg_velsavik
                    GridRefreshForm("Magazyn", "MR01");
                    SqlSetCommand(" UPDATE mg_velsavik_pozycje SET id_ks_faz_poz = null WHERE id_mg_velsavik = :id_d ");
                    SqlAddParameter("id_d", TGr[1]);
                    SqlOpenDml();
                    SqlSetCommand(" SELECT mg.mg_faz_pz_dodaj(:id_faz_poz,:id_velsavik,-1::smallint); ");
                    SqlAddParameter("id_faz_poz", TGr[0]);
                    SqlAddParameter("id_velsavik", TGr[1]);
                    SqlOpenDml();
                    ShowM("Dokument magazynowy został odłączony", "Faktury zakupowe", 0,0);
                    GridRefresh("ZAR01SPEC", ToInt(TGr[0]));
                }
                else
                {
                    ShowM("Do danej pozycji nie ma przypisanego dokumentu magazynowego", "Faktury zakupowe", 0,0);
                };
            }
            // Runs after confirmation or refusal, but not after the early returns above.
            RefreshCounters("ZAR01SPEC");
        }
    }
}
