/*
 * Deletes the warehouse document linked to the current purchase invoice position. It first blocks
 * cancelled or posted invoices, read from the master row's id, then asks for confirmation twice.
 * After that it clears the position's warehouse links, deletes the document's positions and then
 * the document itself, calls mg.mg_faz_pz_dodaj with -1, and refreshes the ZAR01SPEC grid.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class ZARPZKASUJ : AlgorBase
    {
        public void A00()
        {
            DN2 = ReadFieldMaster(new string[] { "id" });
            SqlSetCommand("SELECT coalesce(bloka_dekr,false), d_ksieg, anul FROM ks_faz WHERE id=:_id");
            SqlAddParameter("_id", DN2[0]);
            SqlOpenQuery();
            TBlok = ReadSelect();
            // a is 1 only when d_ksieg is non-empty and bloka_dekr is true; coalesce turns a null
            // bloka_dekr into false, so an invoice with d_ksieg set and a null flag still passes.
            a = (!IsEmpty(TBlok[1]) && TBlok[0] == true ? 1 : 0);
            // The anul check runs before the posting check, so a cancelled invoice that is also
            // posted reports cancellation.
            if (TBlok[2] == true)
            {
                ShowM("Nie można wykonać funkcji. Faktura anulowana.", "Zakup", 0, 2);
                result = false;
                return;
            }
            if (a == 1) //is true
            {
                ShowM("Nie można wykonać funkcji. Faktura zadekretowana.", "Zakup", 0, 2);
                result = false;
                return;
            }

            tn = ShowM("Czy usunąć dokument magazynowy przypisany do faktury zakupowej?", "Faktury zakupowe", 4, 1);
            // Both prompts must return 6; any other answer ends the function without changes.
            if (tn == 6)
            {
                tn2 = ShowM("Usunięcie spowoduje zmianę stanu magazynowego. Kontynuować?", "Faktury zakupowe", 4, 1);
                if (tn2 == 6)
                {
                    TGr = ReadField(new string[] { "id", "id_mg_velsavik" });
                    // An empty id_mg_velsavik means no linked document, so only a message is
                    // shown.
                    if (!IsEmpty(TGr[1]))
                    {
                        // TGr[0] is the position id, while the deletes below use the document id
                        // in TGr[1].
                        SqlSetCommand(
                             " UPDATE ks_faz_poz SET id_mg_velsavik = null, roz_pz = false, id_mg_magazyny = null, id_mg_dowody = null,netto_pz = 0 WHERE id = :idd ");
                        SqlAddParameter("idd", TGr[0]);
                        SqlOpenDml();

                        // Positions are removed before the document row they belong to.
                        SqlSetCommand(" DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :id_d ");
                        SqlAddParameter("id_d", TGr[1]);
                        SqlOpenDml();

                        SqlSetCommand(" DELETE FROM mg_velsavik WHERE id = :id_d ");
                        SqlAddParameter("id_d", TGr[1]);
                        SqlOpenDml();

                        // Called after both deletes with the position id, the removed document id
                        // and -1.
                        SqlSetCommand(" SELECT mg.mg_faz_pz_dodaj(:id_faz_poz,:id_velsavik,-1::smallint); ");
                        SqlAddParameter("id_faz_poz", TGr[0]);
                        SqlAddParameter("id_velsavik", TGr[1]);
                        SqlOpenDml();

                        ShowM("Dokument magazynowy został usunięty", "Faktury zakupowe", 0, 0);
                        RefreshCounters("ZAR01SPEC");
                        GridRefresh("ZAR01SPEC", ToInt(TGr[0]));
                    }
                    else
                    {
                        ShowM("Do danej pozycji nie ma przypisanego dokumentu magazynowego", "Faktury zakupowe", 0, 0);
                    }
                }
            }

        }
    }
}
