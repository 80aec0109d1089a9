/*
 * Shows or hides the four OR01 currency columns. It reads the register chosen in the toolbar, then
 * joins the order register to its base register to get the currency flag.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01_id_mg_zam_rejestry : AlgorBase
    {
        public void A77()
        {
            //* test czy dopuszczalne sa waluty - pokaz lub ukryj pola walutowe
            id_rz = GetToolStripValue("OR01", "OR01_id_mg_zam_rejestry");
            // coalesce turns a null b_waluty into false, so a register without the flag hides the
            // columns.
            s1 = @"
            	    SELECT coalesce(b_waluty,false)
            	    FROM mg_zam_rejestry zam
            	    JOIN mg_rejestry sp ON sp.id = zam.id_mg_rejestry AND zam.id = :id_rej::bigint
               ";
            SqlSetCommand(s1);
            // The toolbar value is bound as a long to :id_rej, which the query also casts to
            // bigint.
            SqlAddParameterT<long>("id_rej", id_rz);
            SqlOpenQuery(0);
            TW = ReadSelect();
            if (IsSelect)
            {
                if (TW[0])
                {
                    HideColumn("OR01", "id_ks_waluta", false);
                    HideColumn("OR01", "data_kurs", false);
                    HideColumn("OR01", "nr_tabeli", false);
                    HideColumn("OR01", "kurs", false);
                }
                else
                {
                    HideColumn("OR01", "id_ks_waluta", true);
                    HideColumn("OR01", "data_kurs", true);
                    HideColumn("OR01", "nr_tabeli", true);
                    HideColumn("OR01", "kurs", true);
                };
            }
            else
            {
                // When IsSelect is false the columns are hidden, just as when the flag is false.
                HideColumn("OR01", "id_ks_waluta", true);
                HideColumn("OR01", "data_kurs", true);
                HideColumn("OR01", "nr_tabeli", true);
                HideColumn("OR01", "kurs", true);
            };
        }
    }
}
