/*
 * Processes one report row: prints a row built from t, then adds its spans and chosen columns to
 * totals that persist in fields between calls.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.SprzetTransp {
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;

    
    public partial class SITSPRZET : QualaTro.Algor.ReportBase
    {
        #region raport
		public void A01()
        {
            // t[3] goes into the printed row, and t[4] holds the four span values.
            Tdane = t[3];
            Tsp = t[4];
            TT = Tabl(t[0], t[1], t[2]);
            TT = TablAddT(TT, Tdane);
			DruT("p01", TT);
			
			sp_praca = Span2AddX(ToString(sp_praca), ToString(Tsp[0]));
			sp_dojazd = Span2AddX(ToString(sp_dojazd), ToString(Tsp[1]));
            sp_postoj = Span2AddX(ToString(sp_postoj), ToString(Tsp[2]));
            sp_razem = Span2AddX(ToString(sp_razem), ToString(Tsp[3]));
			
            // Only columns 4, 5, 6, 8, 10 and 12 of the printed row are added into TRAZ.
            TRAZ[4] = TRAZ[4]+ToDecimal(TT[4]);
			
            TRAZ[5] = TRAZ[5]+ToDecimal(TT[5]);
			
            TRAZ[6] = TRAZ[6]+ToDecimal(TT[6]);
			
            TRAZ[8] = TRAZ[8]+ToDecimal(TT[8]);
			
            TRAZ[10] = TRAZ[10]+ToDecimal(TT[10]);
			
            TRAZ[12] = TRAZ[12]+ToDecimal(TT[12]);
			

        }
        #endregion raport
    }
}
