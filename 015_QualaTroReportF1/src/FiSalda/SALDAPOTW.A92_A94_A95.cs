/*
 * Defines three report sections. A92 is a header that prints line m01 followed by Linia1 and
 * Linia2. A94 and A95 each set the report title and page and selection flags, pick a header by
 * orientation, move the line position, and print two rows of column captions. A94 lists invoice
 * balance confirmations with an optional interest date; A95 lists sent confirmations.
 */
namespace QualaTro.Report.F1.FiSalda
{
	using System.Drawing.Printing;
	using QualaTro.Algor;
	
	public partial class SALDAPOTW : ReportBase
	{

/*
 * Opis naglowka.
 *
 */
		[Algor("NAGLOWEK0", 0, 0, 17)]
		public void A92()
		{
			DruP(new string[] { "m01" });
			DruP("m01", Linia1);
			DruP("m01", Linia2);
		}  // Koniec naglowka.

		[Algor("INFORMACJE", "s", 100, 10000, 100)]
		public void A94()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie potwierdzeń sald faktur";
			raport_selekcja = true;
			if (druods)
			{
				// The interest date falls back to dzien when d_raportu is empty.
				if (!IsEmpty(d_raportu))
				{
					raport_nazwa_rm1 = "odsetki naliczone na dzień "+ ToString(Format(d_raportu, "dd.MM.yyyy")) +" r.";
				} else
				{
					raport_nazwa_rm1 = "odsetki naliczone na dzień "+ ToString(Format(dzien, "dd.MM.yyyy")) +" r.";
				}
			} else
			{
				raport_nazwa_rm1 = "";
			}
			raport_nazwa_rm2 = "";
			// An orientacja of 1 selects NAGLOWEK1; any other value uses NAGLOWEK0, the header
			// defined by A92.
			if (orientacja == 1)
			{
				RunAlgor("NAGLOWEK1", 0);
			} else
			{
				RunAlgor("NAGLOWEK0", 0);
			}
			LineMove(1, 5);
			// The padded captions in rows p21 and p22 stack into two-line column headings.
			DruP(new string[] { "p21", "Lp.", "Numer  ", "Data   ", "Termin   ", "Opis", "Dni ", "Kwota     ", "Kwota     ", "Odsetki" });
			DruP(new string[] { "p22", "   ", "faktury", "faktury", "płatności", "    ", "zwł.", "należności", "zobowiązań", "       " });
		}  // Koniec informacje.

		[Algor("WYCIAG", "s", 100, 10000, 100, "kasa_wplata")]
		public void A95()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie wysłanych potwierdzeń sald faktur";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			if (orientacja == 1)
			{
				RunAlgor("NAGLOWEK1", 0);
			} else
			{
				RunAlgor("NAGLOWEK0", 0);
			}
			LineMove(1, 5);
			// The empty fourth caption in both rows leaves that column without a heading.
			DruP(new string[] { "w21", "Numer        ", "Nr    ", "Nazwa           ", "", "Kwota     ", "Kwota     ", "Data   ", "Data   ", "Uwagi" });
			DruP(new string[] { "w22", "potwierdzenia", "kontr.", "i adres odbiorcy", "", "należności", "zobowiązań", "wysyłki", "powrotu", "     " });
		}  // Koniec raport.

	}  // Koniec klasy.
}  // Koniec namespace.
