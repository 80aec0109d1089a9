/*
 * Takes the register selected in the OR02NAP toolbar and looks up the currency flag of its linked
 * mg_rejestry row. The four currency columns are shown only when that flag is true, and hidden
 * when it is false or no row matches.
 */
using System.Data.Common;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAP_id_mg_zam_rejestry : AlgorBase
    {
        public void A07()
        {
            id_rz = GetToolStripValue("OR02NAP", "OR02NAP_id_mg_zam_rejestry");
// coalesce turns a null flag into false, so the later bool cast never meets a database null.
s1 = $@"
            	SELECT coalesce(b_waluty,false)
            	FROM mg_zam_rejestry zam
            	JOIN mg_rejestry sp ON sp.id = zam.id_mg_rejestry AND zam.id = :id_rej::bigint
               ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("id_rej", id_rz);

            SqlOpenQuery();
            TW = ReadSelect();
            if (IsSelect)
            {
                if ((bool)TW[0]) //jeżeli rejestr waluty
                {
                    // Passing false makes HideColumn show the column rather than hide it.
                    HideColumn("OR02NAP", "id_ks_waluta", false);
                    HideColumn("OR02NAP", "data_kurs", false);
                    HideColumn("OR02NAP", "nr_tabeli", false);
                    HideColumn("OR02NAP", "kurs", false);
                }
                else
                {
                    HideColumn("OR02NAP", "id_ks_waluta");
                    HideColumn("OR02NAP", "data_kurs");
                    HideColumn("OR02NAP", "nr_tabeli");
                    HideColumn("OR02NAP", "kurs");
                }
            }
            else
            {
                // No matching register row is treated like a non-currency register.
                HideColumn("OR02NAP", "id_ks_waluta");
                HideColumn("OR02NAP", "data_kurs");
                HideColumn("OR02NAP", "nr_tabeli");
                HideColumn("OR02NAP", "kurs");
            }
        }
    }
}
