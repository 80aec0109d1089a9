/*
 * Prints one subscription-issue order for the mg_rej_ab record chosen by :SR04.id. A90 reads that
 * record into TGr and its contractor into Kontr, and A91 sets the report title and flags and runs
 * NAGLOWEK0. A00 calls RunAlgor for this report with 90 and then 91 before it reads TGr and Kontr,
 * then prints numbered label and value rows in the styles Init defines.
 */
#pragma warning disable 109
using System.Drawing;
using Algor = QualaTro.Algor;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgStrefa3
{
	public class POLWYDAB : QualaTro.Algor.ReportBase
	{
		public void A90()
		{
			// The columns land in TGr in select order: 0 indek, 1 numer, 2 data, 3 d_od, 4 d_do, 5
			// ilosc, 6 opis, 7 nr_rejestracyjne, 8 mc, 9 rok; A00 and A91 read them by these
			// positions.
			this.s1 = @"
            	SELECT
            		indek,
            		numer,
            		data,
            		d_od,
            		d_do,
            		ilosc,
            		rej.opis,
            		nr_rejestracyjne,
            		mc,
            		rok
            	FROM mg_rej_ab rej
            	JOIN mg_slin sl ON sl.id = rej.id_mg_slin
            	WHERE rej.id =:SR04.id
            	";
			this.SqlSetCommand(s1);
			this.SqlOpenQuery(0, null);
			this.TGr = (object[])this.ReadSelect(0);
			// d_od and d_do come as dates; A00 cuts them as text (yyyy-MM-dd).
			this.TGr[3] = Format(this.TGr[3], "yyyy-MM-dd");
			this.TGr[4] = Format(this.TGr[4], "yyyy-MM-dd");
			// Left joins keep the row when no contractor person is linked, so the fields can then
			// be empty. miejsce falls back to poczta. Kontr indices are 0 nazwa1, 1 nazwa2, 2
			// nazwa3, 3 kod, 4 miejsce, 5 ulica, 6 nr.
			this.s2 = @"
            		 select kontr.nazwa1 as nazwa1,
            			   kontr.nazwa2 as nazwa2,
            			   nazwa3 as nazwa3,
            			   kod as kod,
            			   coalesce(miejsce,poczta) as miejsce,
            			   ulica, nr_kontr as nr
            		from mg_rej_ab rej
            	 	left join kontr_perso  kope on (rej.id_kontr_perso=kope.id )
            		left join kontr on (kope.id_kontr=kontr.id)
            		where rej.id=:SR04.id
            		";
			this.SqlSetCommand(s2);
			this.SqlOpenQuery(0, null);
			this.Kontr = (object[])this.ReadSelect(0);
		}
		
		public void A91()
		{
			this.raport_strona = true;
			this.raport_move = true;
			// Built from indek, numer and rok, giving "Polecenie wydania abonamentu <indek> nr
			// <numer>/<rok>".
			this.raport_nazwa = "Polecenie wydania abonamentu " + ToString(this.TGr[0]) + " nr " + ToString(this.TGr[1]) + "/" + ToString(this.TGr[9]);
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = "";
			this.raport_nazwa_rm2 = "";
			this.RunAlgor("NAGLOWEK0", 0);
		}
		
		public void A00()
		{
			this.raport = "POLWYDAB";
			this.RunAlgor(this.raport, 90);
			this.RunAlgor(this.raport, 91);
			this.Header(this.raport, 91);
			this.TOrder = this.Tabl(0);
			this.TKumul = this.Tabl(0);
			this.SqlSorti("t", this.TOrder, this.TKumul);
			this.LineMove(1, 5);
			this.DruY("p01", "", "", "");
			// Only Kontr indices 0, 1, 3, 4 and 5 are printed; nazwa3 and nr are read but not
			// shown.
			this.DruY("P01", "1", "Wnioskodawca", Kontr[0]);
			this.DruY("P01", " ", "            ", Kontr[1]);
			this.DruY("P01", " ", "            ", Kontr[3] + " " + Kontr[4] + " " + Kontr[5]);
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			// If ilosc is null, string concatenation treats it as empty, so the value reads "
			// szt".
			this.DruY("P01", "2", "Ilość abonamentów", this.TGr[5] + " szt");
			this.DruY("P01", "", "", "");
			// For indek "S0" the period is a whole year, taken from the first four characters of
			// d_do; d_od is ignored in that case.
			if (this.TGr[0] == "S0")
			{
				this.z1 = " na rok " + Substring(this.TGr[4], 0, 4);
			}
			else
			{
				// Compares the yyyy-MM prefixes, so both dates in the same month and year count as
				// one month.
				this.a = Equals(Substring(this.TGr[3], 0, 7), Substring(this.TGr[4], 0, 7));
				if (this.a)
				{
					// With "YYYY-MM-DD" text, characters 5–6 are the month and 0–3 the year, so
					// this gives " na m-c MM - YYYY". The year comes from d_do, which equals
					// d_od's here.
					this.z1 = " na m-c " + Substring(this.TGr[3], 5, 2) + " - " + Substring(this.TGr[4], 0, 4);
				}
				else
				{
					// Dates in different months give " na m-ce MM1 - YYYY1 do MM2 - YYYY2", with
					// d_od supplying the first pair and d_do the second.
					this.z1 = " na m-ce " + Substring(this.TGr[3], 5, 2) + " - " + Substring(this.TGr[3], 0, 4) + " do " + Substring(this.TGr[4], 5, 2) + " - " + Substring(this.TGr[4], 0, 4);
				}
			}
			// Each numbered field sits after a blank p01 row and before a blank P01 row, and the
			// form ends with one p02 row; keep this pattern when adding fields.
			this.DruY("p01", "", "", "");
			this.DruY("P01", "3", "Okres obowiązywania", z1);
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			this.DruY("P01", "4", "Numery rejestracji", this.TGr[7]);
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			this.DruY("P01", "5", "Polecenie", this.TGr[6]);
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			// Unlike d_od and d_do, data is still the raw value here, so it can be formatted as
			// day.month.year.
			this.DruY("P01", "6", "Data", Format(this.TGr[2], "dd.MM.yyyy"));
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			this.DruY("P01", "7", "Zatwierdził", "");
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			this.DruY("P01", "8", "Numery wydanych abonamentów", "");
			this.DruY("P01", " ", "                           ", "");
			this.DruY("p01", "", "", "");
			this.DruY("P01", "9", "Podpis kasjera", "");
			this.DruY("P01", "", "", "");
			this.DruY("p01", "", "", "");
			this.DruY("P01", "10", "Podpis osoby odbierającej", "");
			this.DruY("p02", "", "", "");
		}
		
		public void A01()
		{
			this.x = 1;
		}
		
		public override void Init()
		{
			// Three column specs are set for each of p00, p01, P01 and p02. p00 is red but A00
			// prints no p00 rows.
			this.Rtf("p00", "4X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "28X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p00", "68X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			this.Rtf("p01", "4X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "28X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "68Y", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "4X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "28X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "68Y", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "4X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "28Y", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "68Y", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar(0, 0);
			// p01, P01 and p02 get the same font and top and bottom borders and differ only in
			// FormatRow's second argument.
			this.FormatRow("p01", 2, 0, 0, 2, 4, Algor.Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("P01", 0, 0, 0, 2, 4, Algor.Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p01", 0, 3, 0, 4, KnownColor.Black);
			this.BottomBorder("p01", 0, 3, 0, 4, 0, KnownColor.Black);
			this.TopBorder("P01", 0, 3, 0, 4, KnownColor.Black);
			this.BottomBorder("P01", 0, 3, 0, 4, 0, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 2, 4, Algor.Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("p02", 0, 3, 0, 4, KnownColor.Black);
			this.BottomBorder("p02", 0, 3, 0, 4, 0, KnownColor.Black);
		}
	}
}
