/*
 * Runs one parameterised database statistics query and then shows a result panel. Each public
 * A-method stores a two-digit code in the inherited nr_alg and then calls A99. A99 reads the
 * filter values from the form with GetValueC and turns empty ones into NULL. It then calls one of
 * two database functions, passing every filter and nr_alg as text. nr_alg also decides which panel
 * opens afterwards, so calling A99 directly reuses whatever code nr_alg already holds.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
	public class BPRP05 : AlgorBase
	{
		/// <summary>
		/// These fields are declared here, while the other p-values A99 uses come from AlgorBase.
		/// They are dynamic so each can hold either the value from GetValueC or NULL, and so the
		/// SqlAddParameterT overload is chosen at run time.
		/// </summary>
		private dynamic p10;
		private dynamic p24;
		private dynamic p25;
		private dynamic p26;
		private dynamic p27;
		private dynamic p28;
		private dynamic p29;
		private dynamic p30;
		/// <summary>
		/// A01 to A20 differ only in the code each stores before running A99. That code is bound as
		/// _nr_alg, and code "20" also selects a different result panel.
		/// </summary>
		public void A01()
		{
			nr_alg = "01";
			A99();
		}
		public void A02()
		{
			nr_alg = "02";
			A99();
		}

		public void A03()
		{
			nr_alg = "03";
			A99();
		}
		public void A04()
		{
			nr_alg = "04";
			A99();
		}
		public void A05()
		{
			nr_alg = "05";
			A99();
		}
		public void A06()
		{
			nr_alg = "06";
			A99();
		}
		public void A07()
		{
			nr_alg = "07";
			A99();
		}
		public void A08()
		{
			nr_alg = "08";
			A99();
		}
		public void A09()
		{
			nr_alg = "09";
			A99();
		}
		public void A10()
		{
			nr_alg = "10";
			A99();
		}
		public void A11()
		{
			nr_alg = "11";
			A99();
		}
		public void A12()
		{
			nr_alg = "12";
			A99();
		}
		public void A13()
		{
			nr_alg = "13";
			A99();
		}
		public void A14()
		{
			nr_alg = "14";
			A99();
		}
		public void A15()
		{
			nr_alg = "15";
			A99();
		}
		public void A16()
		{
			nr_alg = "16";
			A99();
		}
		public void A17()
		{
			nr_alg = "17";
			A99();
		}
		public void A18()
		{
			nr_alg = "18";
			A99();
		}
		public void A19()
		{
			nr_alg = "19";
			A99();
		}
		public void A20()
		{
			nr_alg = "20";
			A99();
		}
		/// <summary>
		/// Reads every filter into its field first, so all later steps work from the same snapshot
		/// of the form. The oferta and zlecenie values are kept only as local strings because they
		/// choose the query and are never bound.
		/// </summary>
		public void A99()
		{
			p1 = GetValueC("d_wyk_od");

			p2 = GetValueC("d_wyk_do");

			p3 = GetValueC("nr_zlec_od");

			p4 = GetValueC("nr_zlec_do");

			p5 = GetValueC("rok_zlec");

			p6 = GetValueC("kr_wciskana");

			p7 = GetValueC("kr_zgrzewana");

			p8 = GetValueC("stan_zlec");

			p9 = GetValueC("rejestr");

			p10 = GetValueC("ocynk");
			p11 = GetValueC("czarne");
			p21 = GetValueC("d_zak_od");

			p22 = GetValueC("d_zak_do");

			p23 = GetValueC("stan_paczki");

			p24 = GetValueC("d_kon_od");
			p25 = GetValueC("d_kon_do");
			p26 = GetValueC("d_zad_od");
			p27 = GetValueC("d_zad_do");
			p28 = GetValueC("d_pot_od");
			p29 = GetValueC("d_pot_do");
			p30 = GetValueC("nr_wasz_od");
			p31 = GetValueC("id_kontr_perso");
			string oferta = GetValueC("oferta");
			string zlecenia = GetValueC("zlecenie");
			// Each filter that IsEmpty reports as empty is set to NULL before binding, so the
			// database function receives NULL for that argument. All 22 filters go through the
			// same check.
			if (IsEmpty(p1))
			{
				p1 = NULL;
			}
			if (IsEmpty(p2))
			{
				p2 = NULL;
			}
			if (IsEmpty(p3))
			{
				p3 = NULL;
			}
			if (IsEmpty(p4))
			{
				p4 = NULL;
			}
			if (IsEmpty(p5))
			{
				p5 = NULL;
			}
			if (IsEmpty(p6))
			{
				p6 = NULL;
			}
			if (IsEmpty(p7))
			{
				p7 = NULL;
			}
			if (IsEmpty(p8))
			{
				p8 = NULL;
			}
			if (IsEmpty(p9))
			{
				p9 = NULL;
			}
			if (IsEmpty(p10))
			{
				p10 = NULL;
			}
			if (IsEmpty(p11))
			{
				p11 = NULL;
			}
			if (IsEmpty(p21))
			{
				p21 = NULL;
			}
			if (IsEmpty(p22))
			{
				p22 = NULL;
			}
			if (IsEmpty(p23))
			{
				p23 = NULL;
			}
			if (IsEmpty(p24))
			{
				p24 = NULL;
			}
			if (IsEmpty(p25))
			{
				p25 = NULL;
			}
			if (IsEmpty(p26))
			{
				p26 = NULL;
			}
			if (IsEmpty(p27))
			{
				p27 = NULL;
			}
			if (IsEmpty(p28))
			{
				p28 = NULL;
			}
			if (IsEmpty(p29))
			{
				p29 = NULL;
			}
			if (IsEmpty(p30))
			{
				p30 = NULL;
			}
			if (IsEmpty(p31))
			{
				p31 = NULL;
			}
			// The match is exact, including the leading space, so "Tak" without the space matches
			// neither branch. zlecenie is tested first, so when both options are " Tak" only the
			// order statistics function runs.
			if (zlecenia == " Tak")
			{
				// All 23 placeholders are cast to text in SQL, and each needs a SqlAddParameterT
				// call with the same name below. Adding a filter means changing the SQL text, the
				// bindings and the matching branch for offers.
				SqlSetCommand(" SELECT kraty.statystyki_v2(:_d_wyk_od::text,:_d_wyk_do::text,:_nr_zlec_od::text,:_nr_zlec_do::text,:_rok_zlec::text,:_kw::text,:_kz::text,:_status::text,:_nr_alg::text,:_rejestr::text,:_ocynk ::text,:_czarne::text,:_d_zak_od::text,:_d_zak_do::text,:_status_pa::text,:_d_kon_od::text,:_d_kon_do::text,:_d_zad_od::text,:_d_zad_do::text,:_d_pot_od::text,:_d_pot_do::text,:_nr_wasz_od::text,:_id_kontr_perso::text) ", 0);
				SqlAddParameterT("_d_wyk_od", p1);
				SqlAddParameterT("_d_wyk_do", p2);
				SqlAddParameterT("_nr_zlec_od", p3);
				SqlAddParameterT("_nr_zlec_do", p4);
				SqlAddParameterT("_rok_zlec", p5);
				SqlAddParameterT("_kw", p6);
				SqlAddParameterT("_kz", p7);
				SqlAddParameterT("_status", p8);
				SqlAddParameterT("_rejestr", p9);
				SqlAddParameterT("_ocynk", p10);
				SqlAddParameterT("_czarne", p11);
				SqlAddParameterT("_nr_alg", nr_alg);
				SqlAddParameterT("_d_zak_od", p21);
				SqlAddParameterT("_d_zak_do", p22);
				SqlAddParameterT("_status_pa", p23);
				SqlAddParameterT("_d_kon_od", p24);
				SqlAddParameterT("_d_kon_do", p25);
				SqlAddParameterT("_d_zad_od", p26);
				SqlAddParameterT("_d_zad_do", p27);
				SqlAddParameterT("_d_pot_od", p28);
				SqlAddParameterT("_d_pot_do", p29);
				SqlAddParameterT("_nr_wasz_od", p30);
				SqlAddParameterT("_id_kontr_perso", p31);
				SqlOpenDml();
			}
			else if (oferta == " Tak")
			{
				// Same argument list and bindings as the branch above; only the function name
				// differs, so the two must be kept in step.
				SqlSetCommand(" SELECT kraty.statystyki_v2_oferty(:_d_wyk_od::text,:_d_wyk_do::text,:_nr_zlec_od::text,:_nr_zlec_do::text,:_rok_zlec::text,:_kw::text,:_kz::text,:_status::text,:_nr_alg::text,:_rejestr::text,:_ocynk ::text,:_czarne::text,:_d_zak_od::text,:_d_zak_do::text,:_status_pa::text,:_d_kon_od::text,:_d_kon_do::text,:_d_zad_od::text,:_d_zad_do::text,:_d_pot_od::text,:_d_pot_do::text,:_nr_wasz_od::text,:_id_kontr_perso::text) ", 0);
				SqlAddParameterT("_d_wyk_od", p1);
				SqlAddParameterT("_d_wyk_do", p2);
				SqlAddParameterT("_nr_zlec_od", p3);
				SqlAddParameterT("_nr_zlec_do", p4);
				SqlAddParameterT("_rok_zlec", p5);
				SqlAddParameterT("_kw", p6);
				SqlAddParameterT("_kz", p7);
				SqlAddParameterT("_status", p8);
				SqlAddParameterT("_rejestr", p9);
				SqlAddParameterT("_ocynk", p10);
				SqlAddParameterT("_czarne", p11);
				SqlAddParameterT("_nr_alg", nr_alg);
				SqlAddParameterT("_d_zak_od", p21);
				SqlAddParameterT("_d_zak_do", p22);
				SqlAddParameterT("_status_pa", p23);
				SqlAddParameterT("_d_kon_od", p24);
				SqlAddParameterT("_d_kon_do", p25);
				SqlAddParameterT("_d_zad_od", p26);
				SqlAddParameterT("_d_zad_do", p27);
				SqlAddParameterT("_d_pot_od", p28);
				SqlAddParameterT("_d_pot_do", p29);
				SqlAddParameterT("_nr_wasz_od", p30);
				SqlAddParameterT("_id_kontr_perso", p31);
				SqlOpenDml();
			}
			else
			{
				// Neither option is " Tak": the user gets a message, result is set to false, and
				// the method returns before any query runs or panel opens.
				ShowM("Funkcja anulowana. Nie zaznaczono żadnego parametru 'Analiza ofert lub Analiza zleceń'.", "Kraty", 0, 2);
				result = false;
				return;
			}
			// Only code "20" opens PRP0520P. For example, A07 stores "07" and ends at PRP05B,
			// while A20 stores "20" and falls through to PRP0520P.
			if (nr_alg != "20")
			{
				ShowPanel("PRP05B", "");
				return;
			}
			ShowPanel("PRP0520P", "");
		}
	}
}
