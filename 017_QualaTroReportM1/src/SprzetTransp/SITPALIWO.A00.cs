using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class SITPALIWO : ReportBase
	{
		public void A00()
		{
			RunAlgor(raportShort, 89);
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			ile = 0;
			nowy = true;
			sp_efekt = ToString(Span());
			sp_dojazd = ToString(Span());
			sp_grzanie = ToString(Span());
			// Each total row starts with three empty labels, three integer zeros and eighteen
			// decimal zeros.
			Traz = Tabl(null, null, null, 0, 0, 0, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m);
			SP_efekt = ToString(Span());
			SP_dojazd = ToString(Span());
			SP_grzanie = ToString(Span());
			TRAZ = Tabl(null, null, null, 0, 0, 0, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m, 0.0m);
			TOrder = Tabl(0, 1, 2);
			TKumul = Tabl(64);
			SqlSorti("t", TOrder, TKumul);
			// Slot 1 carries the label that marks this row as the summary.
			TRAZ[1] = "RAZEM";
			// Hours and minutes are joined as text with a dot, so 5 h 7 min gives 5.07, not 5.7 or
			// 5.12; the fraction is the minute count, not a decimal part of an hour.
			TRAZ[7] = ToDecimal(ToString(SpanToX(SP_efekt, "h")) + "." + ToString(SpanToX(SP_efekt, "m")).PadLeft(2, '0'));
			TRAZ[8] = ToDecimal(ToString(SpanToX(SP_dojazd, "h")) + "." + ToString(SpanToX(SP_dojazd, "m")).PadLeft(2, '0'));
			TRAZ[9] = ToDecimal(ToString(SpanToX(SP_grzanie, "h")) + "." + ToString(SpanToX(SP_grzanie, "m")).PadLeft(2, '0'));
			DruT("p02", TRAZ);
		}
	}
}
