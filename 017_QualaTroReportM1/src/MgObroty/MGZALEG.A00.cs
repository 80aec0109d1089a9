/*
 * Fills in defaults for any unset report parameters, then captions the thirteen columns using the
 * computed day brackets. Next it runs steps 89 and 90 of raportShort and writes header 91. Last it
 * builds the tables passed to SqlSorti for "t".
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
	public partial class MGZALEG : ReportBase
	{
		public void A00()
		{
			// Each unset flag becomes false and an unset dziens takes the text of d, so later
			// steps never see an empty value.
			zakres0 = (IsEmpty(zakres0) ? false : zakres0);
			zakres1 = (IsEmpty(zakres1) ? false : zakres1);
			old_then_III = (IsEmpty(old_then_III) ? false : old_then_III);
			dziens = (IsEmpty(dziens) ? ToString(d) : ToString(dziens));
			// Default brackets are 0-30 days, then from 31 up to d2 and d3; an unset d2 or d3
			// extends the previous bracket by the width of the first one.
			d0 = (IsEmpty(d0) ? 0 : d0);
			d1 = (IsEmpty(d1) ? 30 : d1);
			d2 = (IsEmpty(d2) ? d1 + (d1 - d0) : d2);
			d3 = (IsEmpty(d3) ? d2 + (d1 - d0) : d3);
			ColumnHide("p00,P00", "Magazyn", true);
			ColumnHide("p01,P01", "Indeks", true);
			ColumnHide("p02,P02", "Jednostka miary", true);
			ColumnHide("p03,P03", "Nazwa asortymentu", true);
			ColumnHide("p04,P04", "Cena", true);
			ColumnHide("p05,P05", "Ilość", true);
			ColumnHide("p06,P06", "Data przychodu", true);
			ColumnHide("p07,P07", "Ostatni rozchód", true);
			ColumnHide("p08,P08", "Wartość", true);
			// With defaults d0=0 and d1=30 the captions read 0 - 30, 31 - 60, 61 - 90 and 91 - x8,
			// each starting one day after the previous upper bound.
			ColumnHide("p09,P09", "Zakres " + ToString(d0) + " - " + ToString(d1), true);
			ColumnHide("p10,P10", "Zakres " + ToString(d1 + 1) + " - " + ToString(d2), true);
			ColumnHide("p11,P11", "Zakres " + ToString(d2 + 1) + " - " + ToString(d3), true);
			ColumnHide("p12,P12", "Zakres " + ToString(d3 + 1) + " - " + x8, true);
			RunAlgor(raportShort, 89);
			// Set between the two runs, so step 90 sees selekcja true while step 89 does not.
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			// TMag and TFir share one shape: eight null slots followed by five decimal zeros.
			TMag = Tabl(null, null, null, null, null, null, null, null, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
			TFir = Tabl(null, null, null, null, null, null, null, null, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero);
			TOrder = Tabl(0, 1);
			TKumul = Tabl(4, 0);
			SqlSorti("t", TOrder, TKumul);
		}
	}
}
