/*
 * Reads the OR02 panel id, passes it to the database function zam.zam_obce_rw_create, refreshes
 * the dependent grids, then sets which of two columns in grid OR02RW2 is visible based on the
 * "opera" field.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR02RW1 : AlgorBase
    {
        // Działanie Źródła Zam.
        public void A01()
        {
            T = ReadFieldPanel(new string[] { "OR02", "id" });
            SaveView(":OR02ID", T[0]);
            // The id goes in as text with a fixed integer 0, and the DML call runs before the
            // grids refresh, so the refreshes see its result.
            SqlSetCommand(@" SELECT zam.zam_obce_rw_create(:_id::text,0::int) ", 0);
            SqlAddParameterT<String>("_id", T[0]);
            SqlOpenDml();
            GridRefresh("OR02RW1");
            GridRefresh("OR02RW2");
            // Reapplies column visibility after the refresh.
            A41();

        }

        // Po odświeżeniu Grida
        public void A02()
        {
            GridRefresh("OR02REZ");
        }

        // Na pokaż
        public void A03()
        {
            A41();
        }

        // Pokaż Grid
        public void A41()
        {
            TU = ReadFieldPanel(new string[] { "OR02RW1", "opera" });

            TName = Tabl(new object[] { "id_mg_kpr" });
            TName1 = Tabl(new object[] { "id_mg_slin" });

            // A null field becomes an empty string and so falls into the non-"U" branch.
            TU[0] = Coalesce(TU[0], "");
            // Each branch passes opposite flags for id_mg_kpr and id_mg_slin, so "U" gives one
            // arrangement and any other value gives the reverse.
            if (TU[0] != "U")
            {
                HideColumnPanel("OR02RW2", false, TName);
                HideColumnPanel("OR02RW2", true, TName1);
            }
            else
            {
                HideColumnPanel("OR02RW2", true, TName);
                HideColumnPanel("OR02RW2", false, TName1);
            }
        }
    }
}
