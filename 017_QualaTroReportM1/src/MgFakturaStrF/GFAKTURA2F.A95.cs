/*
 * Prints one invoice line-item header block for GFAKTURA2F. A95 first prints layout "v03" with
 * nap_selekt, then picks between layouts p21, p22 and p23 by c_lang, TKlient["netto_brutto"] and
 * TKlient["b_uslugowa"]. Finally it advances the print position with LineMove.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaStrF
{
	public partial class GFAKTURA2F : ReportBase
	{
		public void A95()
		{
			//  005  DRUk("v03",NAP_SELEKT)
			DruP("v03", nap_selekt);
			// ANP and ANZ share one set of layouts, and every other language value takes the else
			// branch.
			if(c_lang == "ANP" || c_lang == "ANZ")
			{
				// Only "N" and "B" print item lines, so any other netto_brutto value leaves just
				// "v03" and the LineMove.
				if(TKlient["netto_brutto"] == "N")
				{
					if(TKlient["b_uslugowa"] == "U")
					{
						// The service variant prints three lines, with p23 and p22 carrying fixed
						// column captions. Its output is identical under "N" and "B".
						DruP("p21", c_lp, c_nazwa_opis, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p23", "  ", c_nazwa_opis2, "    ", "", "Ilość", "Cena jedn.", " %", "Cena netto z", "Wartość", "%", c_kwota_vat, "Wartość");
						DruP("p22", "  ", "", "    ", "", "", "netto " + c_pln,
									"", "rabatem " + c_pln,
									"netto " + c_pln, "", c_kwota_vat, c_pln);
					}
					else
					{
						// The non-service variant puts c_indeks on the first line and moves
						// c_nazwa_opis to the p22 line.
						DruP("p21", c_lp, c_indeks, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p22", "", c_nazwa_opis, " KOB", "", "", c_netto, " %   ", c_netto, c_netto, "%", c_kwota_vat, c_brutto);
					}
				}
				else if(TKlient["netto_brutto"] == "B")
				{
					if(TKlient["b_uslugowa"] == "U")
					{
						DruP("p21", c_lp, c_nazwa_opis, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p23", "  ", c_nazwa_opis2, "    ", "", "Ilość", "Cena jedn.", " %", "Cena netto z", "Wartość", "%", c_kwota_vat, "Wartość");
						DruP("p22", "  ", "", "    ", "", "", "netto " + c_pln,
									"", "rabatem " + c_pln,
									"netto " + c_pln, "", c_kwota_vat, c_pln);
					}
					else
					{
						DruP("p21", c_lp, c_indeks, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						// Under "B", p22 shows the literal "brutto" and c_brutto where "N" shows
						// c_netto. The last column becomes c_netto instead of c_brutto.
						DruP("p22", "", c_nazwa_opis, " KOB", "", "", "brutto", " %   ", c_brutto, c_brutto, "%", c_kwota_vat, c_netto);
					}
				}
			}
			else
			{
				if(TKlient["netto_brutto"] == "N")
				{
					if(TKlient["b_uslugowa"] == "U")
					{
						// Outside ANP/ANZ, service rows prefix the description with "____" and
						// move c_lp to the p22 line.
						DruP("p21", "", "____" + c_nazwa_opis, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p22", c_lp, c_nazwa_opis2, " KOB", "", "", c_netto, " %   ", c_netto, c_netto, "%", c_kwota_vat, c_brutto);
					}
					else
					{
						DruP("p21", c_lp, c_indeks, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p22", "", c_nazwa_opis, " KOB", "", "", c_netto, " %   ", c_netto, c_netto, "%", c_kwota_vat, c_brutto);
					}
				}
				else if(TKlient["netto_brutto"] == "B")
				{
					if(TKlient["b_uslugowa"] == "U")
					{
						DruP("p21", "", "____" + c_nazwa_opis, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p22", c_lp, c_nazwa_opis2, " KOB", "", "", "brutto", " %   ", c_brutto, c_brutto, "%", c_kwota_vat, c_netto);
					}
					else
					{
						DruP("p21", c_lp, c_indeks, "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p22", "", c_nazwa_opis, " KOB", "", "", "brutto", " %   ", c_brutto, c_brutto, "%", c_kwota_vat, c_netto);
					}
				}
			}

			//  076  LINEMOVE(1,1)
			LineMove(1, 1);
		}
	}
}
