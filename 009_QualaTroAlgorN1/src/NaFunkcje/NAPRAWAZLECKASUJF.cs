/*
 * After the user confirms, deletes the sales invoice linked to the current repair order through a
 * database function. This happens only when the invoice's year and month are not before the period
 * stored for module M1 or module F1 in iksys.moduly, and the invoice has no receipt number and no
 * linked cash-desk entry. Afterwards, the grids and counters of the active panel are refreshed.
 */
using System.Linq;

namespace QualaTro.Algor.N1.NaFunkcje
{
    public class NAPRAWAZLECKASUJF : AlgorBase
    {
		public void A00() /* NAPRAWAZLECKASUJF */
		{
			il_rek = RecCount();
			if (il_rek > 0)
			{
				TNa = ReadField2("id", "id_mg_sprzedaz", "numer");
				// TNa[1] holds the linked invoice id, and zero means no invoice exists, so nothing
				// else runs.
				if (TNa[1] != 0)
				{
					k = ShowM("Czy usunąć fakturę sprzedaży wystawioną do zlecenia nr " + TNa[2].ToString() + "?", "Zlecenia napraw", 4, 1);
					// Only a dialog result of 6 continues, and any other answer leaves the invoice
					// untouched.
					if (k == 6)
					{
						SqlSetCommand(" SELECT coalesce(nr_paragonu,0), coalesce(id_ks_kasa_poz,0), rok_kal, mc_kal FROM mg_sprzedaz WHERE id=:_ids ");
						SqlAddParameter("_ids", TNa[1]);
						SqlOpenQuery();
						TSp = ReadSelect();
						if (!IsSelect)
						{
							// If the invoice row is missing, defaults of zero for receipt and
							// payment and a period of 2099/12 take its place, so the checks below
							// still run.
							TSp = Tabl(0, 0, 2099, 12);
							ShowM("Brak faktury", "Zlecenia napraw");
						}
						// Year and zero-padded month are joined into one integer, so 2024 and 3
						// become 202403. The query yields true when the module's period is not
						// later than the invoice's.
						s2 = " select (rok_kal||lpad(mc_kal::text,2,'0'))::int4 <= (:_rok_kal||lpad(:_mc_kal::text,2,'0'))::int4\r\n             \t\t\t        from iksys.moduly\r\n            \t\t\t        where modul='M1'\r\n                            ";
						SqlSetCommand(s2); 
						SqlAddParameter("_rok_kal", TSp[2]);
						SqlAddParameter("_mc_kal", TSp[3]);
						SqlOpenQuery();
						TM = ReadSelect();
						if (!TM[0])
							ShowM("Archiwalny miesiąc w sprzedaży - nie można usunąć faktury!", "Zlecenia napraw");
						else
						{
							s2 = " select (rok_kal||lpad(mc_kal::text,2,'0'))::int4 <= (:_rok_kal||lpad(:_mc_kal::text,2,'0'))::int4\r\n            \t\t\t        from iksys.moduly\r\n            \t\t\t        where modul='F1'\r\n                            ";
							SqlSetCommand(s2); 
							SqlAddParameter("_rok_kal", TSp[2]);
							SqlAddParameter("_mc_kal", TSp[3]);
							SqlOpenQuery();
							TF = ReadSelect();
							if (!TF[0])
								ShowM("Archiwalny miesiąc w księgowości - nie można usunąć faktury!", "Zlecenia napraw");
							else if (TSp[0] > 0)
								ShowM("Po wystawieniu paragonu nie można usuwać faktury.", "Narzędziownia");
							else if (TSp[1] > 0)
								ShowM("Po wykonaniu zapłaty do kasy nie można usuwać faktury.", "Narzędziownia");
							else
							{
								// Company "ZGK" calls a different deletion function, and both
								// receive the repair order id TNa[0].
								if (idfirm == "ZGK")
									SqlSetCommand(" SELECT zam.zam_obce_realizacja_faktura_naprawa_kontr_kas2(:idd::BIGINT) ");
								else
									SqlSetCommand(" SELECT zam.zam_obce_realizacja_faktura_naprawa_kas(:idd::BIGINT) ");
								SqlAddParameter("idd", TNa[0]);
								SqlOpenQuery();
								TNum = ReadSelect();
								panelName = PanelName();
								// Only the NN01 and NN04 panels refresh, and any other panel is
								// left unchanged.
								if (panelName == "NN01")
								{
									GridRefresh("NN01", TNa[0]);
									GridRefresh("OR02NAP");
									RefreshCounters("NN01");
								}
								if (panelName == "NN04")
								{
									GridRefresh("NN04");
									RefreshCounters("NN04");
								}
							}
						}
					}
				}
			}
		}
	}
} 
