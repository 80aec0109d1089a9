/*
 * A00 prepares a depreciation table report: it resets counters, runs the "TABAMORT" algorithm with
 * selection on, passes Header and Footer the numbers 91 and 92 (matching A91 and A92), then sorts
 * query "t1" by order and accumulation tables. A91 sets the title and flags and prints a two-row
 * column header.
 */
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class TABAMORT : ReportBase
	{
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Tabela amortyzacji";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;

			RunAlgor("NAGLOWEK1", 0);

			// Each p02 entry completes the p01 entry at the same position, such as "Wartość" over
			// "umorz. rok" and "Stawka" over "%".
			DruP(new string[] { "p01", "Lp", "Nazwa ", "BO", "Zwiekszenie", "Zmniejszenie", "Wartość", "BZ", "Stawka", "", "", "", "Kwartał", "", "", "", "" });
			DruP(new string[] { "p02", "  ", "      ", "  ", "           ", "            ", "umorz. rok       ", "  ", "%     ", "", "I", "", "II", "", "III", "", "IV" });
		}

		public void A92()
		{
		}

		public void A00()
		{
			lp = 0;
			lp1 = 0;
			A90();

			selekcja = true;
			// selekcja is true only around this call, so selection applies to this pass alone.
			RunAlgor("TABAMORT", 91);
			selekcja = false;

			Header("TABAMORT", 91);
			Footer("TABAMORT", 92);

			// SqlSorti on "t1" uses both tables built here.
			TOrder = Tabl(5);
			TKumul = Tabl(55, 51, 1, 0);

			SqlSorti("t1", TOrder, TKumul);
		}
	}
}
