/*
 * Sets up and runs one letter-style report. A00 first gives each caller variable a default where
 * it is unset, sets the copy count and reads a year and month from a combo. It then runs algorithm
 * 90 and sets up headers and footers. Next it hides the interest columns unless druk_ods is set,
 * and finally branches on rodz_rap into three sorted layouts ("c", "b" or the RTF letter).
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie {
	public partial class BFR05DRU0 : ReportBase {

		public void A00() {

			// A d_raportu whose string form equals its own name is treated as unset and cleared.
			d_raportu = Coalesce(d_raportu, "");
			if (ToString(d_raportu) == "d_raportu") { d_raportu = ""; }

			if (idfirm == "PEC") {
				ColumnLeft("p5,P5", "r5", 30);
			}
			// Each IsVarNoEmpty test keeps a value that is already set and otherwise assigns the
			// default, e.g. iledni 14, sort_com 1, data_noty today as yyyy-MM-dd.
			rodz_rap = (IsVarNoEmpty("rodz_rap")) ? rodz_rap : "a";
			tytul = (IsVarNoEmpty("tytul")) ? tytul : "Wezwanie do zapłaty faktur";
			osoba = (IsVarNoEmpty("osoba")) ? osoba : "";
			koperty = (IsVarNoEmpty("koperty")) ? koperty : "";
			sort_com = (IsVarNoEmpty("sort_com")) ? sort_com : 1;
			wersja = (IsVarNoEmpty("wersja")) ? wersja : "";
			data_noty = (IsVarNoEmpty("data_noty")) ? data_noty : DataNowS("yyyy-MM-dd");
			iledni = (IsVarNoEmpty("iledni")) ? iledni : 14;
			kopia = (IsVarNoEmpty("kopia")) ? kopia : 1;
			druk_ods = (IsVarNoEmpty("druk_ods")) ? druk_ods : false;
			odbiorca = (IsVarNoEmpty("odbiorca")) ? odbiorca : false;

			ColumnHide("p04,P04", "Opis", true);

			// Kopia gets the incremented count, so the default of 1 passes 2.
			kopia = kopia + 1;
			Kopia(kopia);

			// Characters 0–3 of the combo text become r_kal and characters 5–6 become m_kal.
			r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
			m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));

			rodz_nr = "#/"+ToString(mcKal, null)+"/"+ToString(rokKal, null);

			kontob = ".. .... .... .... .... .... ....";
			kontobw = ".. .... .... .... .... .... ....";

			// The compare marker and the nine-cell tables are set before RunAlgor, which runs
			// after them.
			kontr_old = "><><";
			Kont = Tabl("", "", "", "", "", "", "", "", "");

			Odbiorca = Tabl("", "", "", "", "", "", "", "", "");

			RunAlgor(raportShort, 90);

			lp_kontr = 0;
			lp = 0;
			b = false;
			kw_fak = 0m;
			kw_ods = 0m;
			rkw_fak = 0m;
			rkw_ods = 0m;
			c = ",";
			Header(raportShort, 93);

			Linia1 = "";
			Linia2 = "";
			// Footer 92 is added only when TFirma[11] is positive and TFirma[14] is true; for MEP,
			// TFirma[13] comes before the KRS number.
			if (TFirma[11] > 0 && TFirma[14]) {
				if ((idfirm=="MEP")) {
					Linia1 = TFirma[13] + "- KRS: " + TFirma[12];
				} else {
					Linia1 = "KRS: "+TFirma[12]+" "+TFirma[13];
				}
				Linia2 = "Kapitał zakładowy: "+ToString(TFirma[11], "N2")+" zł"+"  Regon: "+TFirma[10];
				Footer(raportShort, 92);
			}

			// Without druk_ods, columns 6 and 7 are hidden in both the p and P sections.
			if (!druk_ods) {
				ColumnHide("p", 6);
				ColumnHide("p", 7);
				ColumnHide("P", 6);
				ColumnHide("P", 7);
				druk_ods = false;
			} else {
				druk_ods = true;
			}


			if (rodz_rap=="c") {
				Header(raportShort, 95);
				Orientacja(2);
				TOrder = Tabl(13);
				SqlSorti("t1", TOrder, TKumul, 21);

			} else if (rodz_rap=="b") {
				Header(raportShort, 94);

				Footer(raportShort, 92);
				TOrder = Tabl(13);
				SqlSorti("t1", TOrder, TKumul, 11);

				// Adds a blank p03 line and a "Razem" row with rkw_fak and rkw_ods.
				LineMove(1, 2);
				LineMove(-1, "p03");
				DruP("p03", "", "", "", "", "", "", "", "");
				DruP("p02", "", "", "", "", "Razem", rkw_fak, "", rkw_ods);

			} else {
				// With no id_sl_bank, the first sl_bank row without a currency, ordered by code
				// and description, is used.
				if (!IsVarNoEmpty("id_sl_bank")) {
					SqlSetCommand(@" SELECT id,kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is null ORDER BY k limit 1 ", 0);
					SqlOpenQuery(7);
					BZ = ReadSelect(7);
					id_sl_bank = BZ[0];
				}
				// kontob is replaced only when a bank id exists; otherwise the dotted placeholder
				// stays.
				if (!IsEmpty(id_sl_bank)) {
					SqlSetCommand(@" SELECT opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx')  FROM sl_bank WHERE id = :_id_sl_bank ", 0);
					SqlAddParameter("_id_sl_bank", id_sl_bank);
					SqlOpenQuery(7);
					KontoB = ReadSelect(7);
					kontob = KontoB[0]+"  "+KontoB[1]+" "+KontoB[2]+" "+KontoB[3];
				}

				Kopia(kopia);

				if (!IsEmpty(osoba)) {
					SqlSetCommand(@" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ", 0);
					SqlAddParameterT<string>("_osoba", osoba);

					SqlOpenQuery(3);
					Osoba = ReadSelect(3);
					// When no user row matches, Osoba becomes two empty strings, so Osoba[0] below
					// still has a value.
					if (!IsSelect) {
						Osoba = Tabl("", "");
					}

				} else {
					Osoba = Tabl("", "");
				}

				sporzadzil = Osoba[0];

				Header(raportShort, 93);

				sciezka = TPath+"WEZWANIE.RTF";
				// The RTF parts are streamed only when NADRUK has no rows, and the markers take
				// wersja as a suffix.
				if (DTVCount("NADRUK")==0) {
					RtfToSpoolStream(sciezka, "RTF1", "##WEZWANIE1"+ToString(wersja), "##WEZWANIE2"+ToString(wersja));
					RtfToSpoolStream(sciezka, "RTF2", "##WEZWANIE2"+ToString(wersja), "##");
				}

				Param("RTF1_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>");
				Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>", "<<numer>>");

				TOrder = Tabl(13);
				SqlSorti("t1", TOrder, TKumul);
				ShowM("Razem kwota faktur "+ToString(rkw_fak, "N2"), "Wezwanie do zapłaty", 0, 0);
			}

		}
	}
}
