using System.Drawing.Text;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
  public partial class SITSPRZET: ReportBase {  
    public void A11() {
      // A pending lp forces a page break first; resetting lp means the break happens once.
      if (lp != 0) {
        NowaStrona(strona_new);
        PartAdd(strona_new);
        lp = 0;       
      }
      // liczk is 0 until a row is counted, so header s01 prints only before the first row.
      if (liczk == 0) {
        DruP("s01", t[5], t[6]);
      }
      Tdane = t[3];
      Tsp = t[4];
      TT = Tabl(t[0], t[1], t[2]);
      TT = TablAddT(TT, Tdane);

      DruT("p01", TT);
      // Each of the four Tsp values is merged into both sp_ and ksp_ totals.
      sp_praca = Span2AddX(ToString(sp_praca), ToString(Tsp[0])); 
      sp_dojazd = Span2AddX(ToString(sp_dojazd), ToString(Tsp[1]));
      sp_postoj = Span2AddX(ToString(sp_postoj), ToString(Tsp[2]));
      sp_razem = Span2AddX(ToString(sp_razem), ToString(Tsp[3]));
      ksp_praca = Span2AddX(ToString(ksp_praca), ToString(Tsp[0]));
      ksp_dojazd = Span2AddX(ToString(ksp_dojazd), ToString(Tsp[1]));
      ksp_postoj = Span2AddX(ToString(ksp_postoj), ToString(Tsp[2]));
      ksp_razem = Span2AddX(ToString(ksp_razem), ToString(Tsp[3]));
      // Only columns 4, 5, 6, 8, 10 and 12 are summed, so TT needs at least 13 entries.
      TRAZ[4] = TRAZ[4] + ToDecimal(TT[4]);
      TRAZ[5] = TRAZ[5] + ToDecimal(TT[5]);
      TRAZ[6] = TRAZ[6] + ToDecimal(TT[6]);
      TRAZ[8] = TRAZ[8] + ToDecimal(TT[8]);
      TRAZ[10] = TRAZ[10] + ToDecimal(TT[10]);
      TRAZ[12] = TRAZ[12] + ToDecimal(TT[12]);
      TRAZK[4] = TRAZK[4] + ToDecimal(TT[4]);
      TRAZK[5] = TRAZK[5] + ToDecimal(TT[5]);
      TRAZK[6] = TRAZK[6] + ToDecimal(TT[6]);
      TRAZK[8] = TRAZK[8] + ToDecimal(TT[8]);
      TRAZK[10] = TRAZK[10] + ToDecimal(TT[10]);
      TRAZK[12] = TRAZK[12] + ToDecimal(TT[12]);    
      liczk = liczk + 1;
      // Keeps t[7] of the latest row.
      id_kontr = t[7];
    }  
  }
}
