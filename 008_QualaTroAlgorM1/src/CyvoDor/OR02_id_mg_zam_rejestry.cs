/*
 * Shows or hides the OR02 columns id_ks_waluta, data_kurs, nr_tabeli and kurs according to the
 * b_waluty flag of the mg_rejestry row joined to the mg_zam_rejestry id read from the OR02 tool
 * strip.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{


	public class OR02_id_mg_zam_rejestry : AlgorBase
		{
			public void A07()
			{
				id_rz = GetToolStripValue("OR02", "OR02_id_mg_zam_rejestry");
				// coalesce turns a null b_waluty into false, so a matched row without the flag
				// hides the columns.
				s1 = @"
            	SELECT coalesce(b_waluty,false)
            	FROM mg_zam_rejestry zam
            	JOIN mg_rejestry sp ON sp.id = zam.id_mg_rejestry AND zam.id = :id_rej::bigint
               ";
				SqlSetCommand(s1);
				SqlAddParameterT<long>("id_rej", id_rz);

				SqlOpenQuery(0);
				TW = ReadSelect();
				if (IsSelect)
				{
					if (TW[0])
					{
						HideColumn("OR02", "id_ks_waluta", false);
						HideColumn("OR02", "data_kurs", false);
						HideColumn("OR02", "nr_tabeli", false);
						HideColumn("OR02", "kurs", false);
					}
					else
					{
						HideColumn("OR02", "id_ks_waluta", true);
						HideColumn("OR02", "data_kurs", true);
						HideColumn("OR02", "nr_tabeli", true);
						HideColumn("OR02", "kurs", true);
					}
				}
				else
				{
				// When no row matches the id, the columns are hidden as well.
				HideColumn("OR02", "id_ks_waluta", true);
					HideColumn("OR02", "data_kurs", true);
					HideColumn("OR02", "nr_tabeli", true);
					HideColumn("OR02", "kurs", true);
				}
			}
		}
}
