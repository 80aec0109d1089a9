/*
 * Builds the settings for a report. A91 sets the title, the two month-year labels and a two-row
 * column header. A00 refreshes table statistics and fills any unset print options with defaults.
 * It then zeroes the running totals, hides the columns that the chosen options leave unused, runs
 * the data step and sorts table t.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASF01 : ReportBase
	{
		/// <summary>
		/// Running totals, each reset to 0M in A00.
		/// </summary>
		private dynamic nw;
		private dynamic r_b;
		private dynamic r_bw;
		private dynamic r_n;
		private dynamic r_nw;
		private dynamic r_v;
		private dynamic r_vw;
		private dynamic vw;
		public void A91()
		{
			raport_strona = (true);
			raport_move = (true);
			raport_nazwa = ("Raport sprzedaży - Faktury wg rejestrów");
			raport_nazwa_rm1 = (this.MiesiacRok(mcKala, rokKala));
			raport_nazwa_rm2 = (this.MiesiacRok(mcKalb, rokKalb));
			raport_selekcja = (true);
			RunAlgor("NAGLOWEK0", 0);
			selekcja = (false);
			// Header rows p21 and p22 list their captions in the same column order, so they stack
			// into two-line headings.
			this.DruP(new string[] {"p21", "Lp", "Rej.", "F", "Numer  ", "Data   ", "Termin   ", "Data", "Sp.", "NIP", "Kontrahent", "Wartość", " % ", "Kwota", "Wartość", "Opis", "Wal", "Wartość", "Kwota", "Wartość"});
			this.DruP(new string[] {"p22", "  ", "    ", "K", "fakt.", "faktury", "płatności", "VAT ", "zap", "   ", "          ", "netto  ", "vat", "vat  ", "brutto ", "    ", "", "netto $$", "vat $$", "brutto $$"});
		}
		public void A00()
		{
			SqlSetCommand(" ANALYZE public.mg_velsavik_pozycje", 0);
			SqlOpenDml();
			// Only options that are still empty get defaults, so a value set before A00 is kept.
			if ((IsEmpty(druk_s)))
			{
				druk_s = (2);
			}
			if ((IsEmpty(druk_poz)))
			{
				druk_poz = (false);
			}
			if ((IsEmpty(druk_tekst1)))
			{
				druk_tekst1 = (false);
			}
			selekcja = (true);
			lp = (0);
			n = 0M;
			v = 0M;
			b = 0M;
			r_n = 0M;
			r_v = 0M;
			r_b = 0M;
			nw = 0M;
			vw = 0M;
			bw = 0M;
			r_nw = 0M;
			r_vw = 0M;
			r_bw = 0M;
			if (((druk_tekst1) || (druk_poz)))
			{
				Orientacja(1);
				ColumnHide("p14", "Opis", (true));
			}
			else
			{
				ColumnHide("p14", "Opis", (false));
				ColumnHide("P14", "Opis", (false));
			}
			if ((waluta))
			{
				Orientacja(1);
			}
			else
			{
				// Without currency, columns 15 to 18 are hidden in both the p and P sets.
				ColumnHide("p", 15);
				ColumnHide("P", 15);
				ColumnHide("p", 16);
				ColumnHide("P", 16);
				ColumnHide("p", 17);
				ColumnHide("P", 17);
				ColumnHide("p", 18);
				ColumnHide("P", 18);
			}
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			TOrder = Tabl(new System.Object[] {1});
			TKumul = Tabl(new System.Object[] {4, 0});
			SqlSorti("t", TOrder, TKumul);
		}
	}
}
