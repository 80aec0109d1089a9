/*
 * Fills the current row's konto_wn field from the database. It reads the register id from the
 * master-master record and looks up that register's name. It then asks mg.replace_konto for an
 * account built from sl_1, sl_2, the master's ldekr, that name and the row's id_ks_faz_poz.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.CvZakup
{
	public class ZAR01SPECKOSZT_sl_1 : AlgorBase
	{
		public void A03()
		{

			DMM = ReadFieldMasterMaster("id_ks_rejestry");
			DM = ReadFieldMaster("ldekr");
			DP = ReadField("sl_1", "sl_2", "id_ks_faz_poz");
			// lp marks whether an account was saved; it is reset here, so the check below always
			// passes.
			lp = 0;
			
			if (lp == 0)
			{
				if (!IsEmpty(DMM[0]))
				{
					SqlSetCommand(" SELECT rejestr FROM ks_rejestry WHERE id=:_id_rej ", 0);
					SqlAddParameter("_id_rej", DMM[0]);
					SqlOpenQuery(0);
					TREJ = ReadSelect();
					if (!IsEmpty(DM[0]))
					{
						SqlSetCommand(" Select mg.replace_konto(:_sl_1::character varying,:_sl_2::character varying, :_ldekr::character varying, :_tdekr::character varying,:_id_poz::bigint) ", 0);

						if (IsEmpty(DP[0]))
						{
							// An empty slot is sent as a typed null, not as an empty string.
							SqlAddParameterT<long>("_sl_1", NULL); 
						}
						else
						{
							SqlAddParameter("_sl_1", DP[0]); 
						}

						if (IsEmpty(DP[1]))
						{
							SqlAddParameterT<long>("_sl_2", NULL); 
						}
						else
						{
							SqlAddParameter("_sl_2", DP[1]); 
						}

						SqlAddParameter("_ldekr", DM[0]);
						SqlAddParameter("_tdekr", TREJ[0]);
						SqlAddParameter("_id_poz", DP[2]);
						SqlOpenQuery(0);
						TKonto = ReadSelect();

						if (IsSelect)
						{
							// Only a non-empty result overwrites konto_wn; otherwise the field
							// keeps its value.
							if (TKonto[0] != "")
							{
								sp = TKonto[0].ToString();
								SaveField("konto_wn", sp);
								lp = 1;
							}
						}
					}
				}
			}
		}
	}
}
