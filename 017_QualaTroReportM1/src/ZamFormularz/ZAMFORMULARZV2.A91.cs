/*
 * Prints an order header: report flags reset, NAGLOWEK0 run, then the title, a Sprzedawca block
 * from TZam, a Nabywca block from TFirma, a date and payment row, A70, and the item table's
 * two-row column heading.
 */
using System.Dynamic;
using System.Drawing.Imaging;
using QualaTro;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class ZAMFORMULARZV2 : ReportBase
	{
		public void A91()
		{
			raport_strona = false;
			raport_move = true;
			raport_nazwa = ("");
			raport_nazwa_rm1 = ("");
			raport_nazwa_rm2 = ("");
			raport_selekcja = (true);
			RunAlgor("NAGLOWEK0", 0);
			// A value of -1 in TZam[13] adds the large grey "Anulowano" stamp before any other
			// printing.
			if (TZam[13] == (-1))
			{
				Draw("STR", TZam[19] + " - Anulowano", "Verdana", 50, 0, 160, 160, 160, 53, 20, 45);
			}
			DruP("v01",  TZam[19] + " nr " + TZam[0] + " z dnia " + TZam[2]);
			// Lines built from optional fields are skipped when empty, so the block gets shorter
			// instead of printing a blank row.
			if (!IsEmpty(TZam[16]))
			{
				DruP("v01", TZam[16]);
			}
			LineMove(1, "n03");
			DruP("n01", "Sprzedawca", TZam[4]);
			DruP("n03", "", TZam[5], TZam[10]);
			if (!IsEmpty(TZam[6]))
			{
				DruP("n03", "", TZam[6]);
			}
			DruP("n03", "", TZam[7] + ", " + TZam[9] + " " + TZam[8]);
			DruP("n01", "Nabywca", TFirma[0]);
			DruP("n03", "", TFirma[1], TFirma[5]);
			if (!IsEmpty(TFirma[2]))
			{
				DruP("n03", "", TFirma[2]);
			}
			DruP("n03", "", TFirma[4] + ", " + TFirma[3]);
			LineMove(-1, "n03");
			DruP("n02");
			LineMove(-1, "n03");
			DruP("n02");
			
			DruP("m01", "Data realizacji", TZam[3], "Sposób płatności", TZam[11], "Termin płatności", TZam[12]);
			LineMove(1, "n03");
			abcNADRUK = "A";
			A70();

			// p21 and p22 form one two-row heading, where p22 puts a second word under some p21
			// titles, for example "netto" under "Cena".
			DruP("p21", "Lp.", "Indeks", "Nazwa", "JM", "Ilość", "Cena  ", "VAT", "Kwota", "Wartość", "Projekt", "Zamawiający", "Opis", "", "Kontrahent", "Data");
			DruP("p22", "   ", "      ", "     ", "  ", "     ", "netto", "%", "VAT", "netto ", "", "", "", "", "", "MAG");

		}


	}
}
