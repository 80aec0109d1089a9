/*
 * Each handler reads the current record's fields and, where needed, queries through query slot 0
 * in the order set command, add parameter, open, read. It then either writes values back or shows
 * a message and sets result to false.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01 : AlgorBase
    {
        public void A16()
        {
            Tid_mg_magazyny = (Object[])ReadField("id_mg_magazyny");
            // The warehouse id goes into the view before the panel checks, so it is saved even if
            // result becomes false below.
            SaveView(":id_mg_magazyny", Tid_mg_magazyny[0]);
            if (SpecPanelName == "MR01ODZIEZ")
            {
                R = (Object[])ReadField("opera");
                // Only "2" passes this check.
                if (R[0] != "2")
                {
                    ShowM("Dla tego dokumentu funkcja nie jest dostępna.\n" +
                        " Dokument musi być typu rozchodowego.", "Komunikat", 0, 2);
                    result = false;
                }
            }
            if (SpecPanelName == "MR01FAK")
            {
                // For this panel the work passes to the MR01FAK algorithm with argument 1.
                RunAlgor("MR01FAK", 1);
            }
        }
        public void A17()
        {
            if (KropkiField == "id_mg_zam_wlasne")
            {
                T = (Object[])ReadField("id_mg_zam_wlasne");
                SqlSetCommand(" SELECT zlepr,id_kontr_perso FROM mg_zam_wlasne WHERE id=:_id ", 0);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery(0, null);
                TZ = (Object[])ReadSelect(0);
                // Column 0 (zlepr) and column 1 (id_kontr_perso) of the order row go into the
                // fields of the same names.
                SaveField("zlepr", TZ[0], "id_kontr_perso", TZ[1]);
            }
        }
        public void A28()
        {
            T = (Object[])ReadField("id");
            // EXISTS returns one boolean row, true if any position of this document links to an
            // order position.
            SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_zam_wlasne_poz is not null and id_mg_velsavik=:_id) ", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0, null);
            TZ = (Object[])ReadSelect(0);
            if (TZ[0])
            {
                ShowM("Dla dokumentów związanych z zamówieniami trzeba usunąć specyfikację", "Komunikat", 0, 2);
                result = false;
            }
        }
    }
}
