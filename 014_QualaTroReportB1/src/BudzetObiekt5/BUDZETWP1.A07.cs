/*
 * Blanks "C"-type columns of row t7 from i_dkum on, puts a description piece in column i_dkum if
 * it fits, outputs the row as "p04", then accumulates it into t8.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
	public partial class BUDZETWP1: QualaTro.Algor.ReportBase
	{
		public void A07()
		{
			i_dkum = max_dkum - 5; //'mozliwosc zobaczenia dokumentow - ograniczam do 5
			dynamic kolumna = i_dkum;
			while (kolumna < maxkol)
			{
				t7[kolumna] = Tdkum[kolumna] == "C" ? "" : t7[kolumna];
				kolumna += 1;
			}
			s = Split(t7[nt_opis - 1], "|", i_dkum - 1);
			x1 = LengthText(s, "Arial", 8, 0);
			x2 = (TLeft[11] - TLeft[i_dkum]) - x1;
			// Text may overrun the span up to TLeft[11] by under 6 units; wider text goes to A20.
			if (x2 > -6)
			{
				t7[i_dkum] = s;
			}
			else
			{
				A20();
			}
			DruT("p04", t7);
			t7[i_dkum] = "";
			lp_7 = 0; //so tak wyczyscilismy licznik
			// The first row after lp_8 is zeroed is copied; later rows are summed in.
			if (lp_8 == 0)
			{
				t8 = TablCopy(t7);
			}
			else
			{
				t8 = TablSum(t8, t7);
			}
			lp_8 = lp_8 + 1;
		}
	}
}
