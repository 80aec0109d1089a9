using System;

namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class SITPALIWO : QualaTro.Algor.ReportBase
	{





		public void A02()
		{

			Traz[1] = "Razem";
			// Hours and minutes are joined as "h.m" text, so 2 h 5 min becomes 2.05, not 2.5 or
			// 2.083; the decimal part is minutes.
			Traz[7] = ToDecimal(ToString(SpanToX(sp_efekt, "h")) + "." + ToString(SpanToX(sp_efekt, "m")).PadLeft(2, '0'));
			Traz[8] = ToDecimal(ToString(SpanToX(sp_dojazd, "h")) + "." + ToString(SpanToX(sp_dojazd, "m")).PadLeft(2, '0'));
			Traz[9] = ToDecimal(ToString(SpanToX(sp_grzanie, "h")) + "." + ToString(SpanToX(sp_grzanie, "m")).PadLeft(2, '0'));
			DruT("p02", Traz);
			// Reset only after DruT has printed the row, so the next group starts from cleared
			// cells.
			Traz = Tabl(null, null, null, 0, 0, 0, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);

			sp_efekt = Span();
			sp_dojazd = Span();
			sp_grzanie = Span();
			nowy = true;


		}




	}
}
