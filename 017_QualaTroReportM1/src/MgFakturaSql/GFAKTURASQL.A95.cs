/*
 * Writes the column header of an invoice item table. A95 first sends the v03 row with nap_selekt.
 * It then picks rows p21, p22 and sometimes p23 by three settings: c_lang, the client's
 * netto_brutto flag and its b_uslugowa flag. It ends with LineMove(1, 1). Each DruP call gets a
 * row key and thirteen caption strings, one per column, so column order must stay in step across
 * every branch. A netto_brutto value other than N or B prints no caption rows, only v03.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : ReportBase
	{
		public void A95()
		{
			DruP("v03", nap_selekt);
			// In the ANP and ANZ layouts c_lp sits on the first row for every client type.
			if ((c_lang == "ANP") || (c_lang == "ANZ"))
			{
				if (TKlient["netto_brutto"] == "N")
				{
					// For U clients a third row, p23, goes between p21 and p22. The p22 amount
					// columns then carry c_kwota_vat and c_pln captions instead of net or gross
					// values.
					if (TKlient["b_uslugowa"] == "U")
					{
						DruP("p21", c_lp, c_nazwa_opis, "Za okres", "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p23", "  ", c_nazwa_opis2, "od do   ", "    ", "", "Ilość", "Cena jedn.", " %", "Cena netto z", "Wartość", "%", c_kwota_vat, "Wartość");
						DruP("p22",
								"  ",
								"",
								"        ",
								"    ",
								"",
								"",
								"netto " + c_pln,
								"",
								"rabatem " + c_pln,
								"netto " + c_pln,
								"",
								c_kwota_vat,
								c_pln);
					}
					else
					{
						// For non-U clients the first row shows c_indeks in the description
						// column, and c_nazwa_opis moves down to p22.
						DruP("p21", c_lp, c_indeks, "Za okres", "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);

						DruP("p22",
								"",
								c_nazwa_opis,
								"od do   ",
								" KOB",
								"",
								"",
								c_netto,
								" %   ",
								c_netto,
								c_netto,
								"%",
								c_kwota_vat,
								c_brutto);
					}
				}
				else
				{
					if (TKlient["netto_brutto"] == "B")
					{
						// In this language branch the U layout for B is identical to the N one;
						// only the non-U p22 row differs.
						if (TKlient["b_uslugowa"] == "U")
						{
							DruP("p21", c_lp, c_nazwa_opis, "Za okres", "PKWiU", c_jm, c_ilosc, c_cena, c_rabat, c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
							DruP("p23", "  ", c_nazwa_opis2, "od do   ", "    ", "", "Ilość", "Cena jedn.", " %", "Cena netto z", "Wartość", "%", c_kwota_vat, "Wartość");
							DruP("p22",
									"  ",
									"",
									"        ",
									"    ",
									"",
									"",
									"netto " + c_pln,
									"",
									"rabatem " + c_pln,
									"netto " + c_pln,
									"",
									c_kwota_vat,
									c_pln);
						}
						else
						{
							DruP("p21", c_lp, c_indeks,	"Za okres", "PKWiU", c_jm, c_ilosc, c_cena,	c_rabat, c_cena_rabat, c_kwota, "",	" VAT ", c_kwota);

							// The gross layout swaps the amounts: the price columns read brutto
							// and c_brutto, and the last column becomes c_netto, the reverse of
							// the N branch.
							DruP("p22",
									"",
									c_nazwa_opis,
									"od do   ",
									" KOB",
									"",
									"",
									"brutto",
									" %   ",
									c_brutto,
									c_brutto,
									"%",
									c_kwota_vat,
									c_netto);
						}
					}
				}
			}
			else 
			{
				// No branch for other languages prints p23.
				if (TKlient["netto_brutto"] == "N")
				{
					if (TKlient["b_uslugowa"] == "U")
					{
						// Here c_lp is blank on p21 and printed on p22 instead. The description
						// gets four underscores in front, so a description X prints as ____X.
						DruP("p21", "", "____" + c_nazwa_opis, "Za okres", "PKWiU", c_jm, c_ilosc, c_cena, c_rabat,c_cena_rabat, c_kwota, "", " VAT ", c_kwota);
						DruP("p22",
								c_lp,
								c_nazwa_opis2,
								"od do   ",
								" KOB",
								"",
								"",
								c_netto,
								" %   ",
								c_netto,
								c_netto,
								"%",
								c_kwota_vat,
								c_brutto);
					}
					else
					{
						DruP("p21", c_lp, c_indeks, "Za okres", "PKWiU", c_jm, c_ilosc, c_cena, c_rabat,c_cena_rabat, c_kwota, "", " VAT ", c_kwota);

						DruP("p22",
								"",
								(c_nazwa_opis),
								"od do   ",
								" KOB",
								"",
								"",
								c_netto,
								" %   ",
								c_netto,
								c_netto,
								"%",
								c_kwota_vat,
								c_brutto);
					}
				}
				else
				{
					if (TKlient["netto_brutto"] == "B")
					{
						if (TKlient["b_uslugowa"] == "U")
						{
							// The VAT and KOB captions here carry more trailing spaces than in the
							// N branch of this language group.
							DruP("p21", "", "____" + c_nazwa_opis, "Za okres",	"PKWiU", c_jm,	c_ilosc,c_cena,	c_rabat,c_cena_rabat,c_kwota, "", " VAT     ", c_kwota);
							DruP("p22",
									c_lp,
									(c_nazwa_opis2),
									"od do   ",
									" KOB ",
									"",
									"",
									"brutto",
									" %   ",
									c_brutto,
									c_brutto,
									"%",
									c_kwota_vat,
									c_netto);
						}
						else
						{
							DruP("p21",
									c_lp,
									c_indeks,
									"Za okres",
									"PKWiU",
									c_jm,
									c_ilosc,
									c_cena,
									c_rabat,
									c_cena_rabat,
									c_kwota, "",
									" VAT     ",
									c_kwota);

							DruP("p22",
									"",
									(c_nazwa_opis),
									"od do   ",
									" KOB ",
									"",
									"",
									"brutto",
									" %   ",
									c_brutto,
									c_brutto,
									"%",
									c_kwota_vat,
									c_netto);
						}
					}
				}	
			}

			LineMove(1, 1); // usuwam ewentualny bak od pozycji długiej
		}
	}
}
