/*
 * Finishes one group: when n0 is 6, it passes t3 values to A30 and/or A20 depending on the
 * b_analplan and b_analwyk flags. It then prints the p02 line and an optional percentage line, and
 * accumulates t3 into t2.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola
{
  public partial class BZAR01SPECDRUBP : ReportBase
  {
    #region Statements

    #region Procedure A06

    public void A06()
	{
        if ( b_analplan && n0 == 6 )
        {
            a_keyT = t3[8];
            kw_nar = t3[4];
            A30();
        }
        if ( b_analwyk && n0 == 6 )
        {
            a_keyT = t3[8];
            kw_mc = t3[2];
            A20();
        }
        // The last value works out to t3[4] minus t3[6]; for example, 100 and 80 give 20.
        DruY( 1, "p02", t3[13], t3[14], t3[4], t3[2], t3[6], (-t3[6]) - (-t3[4]) );
        if ( b_proczaaw )
        {
            // Skipping a zero t3[4] avoids dividing by zero; t3[6] of 80 over 100 gives proc 80.
            if ( t3[4] != 0m )
            {
                proc = Round( t3[6] / t3[4] * 100, 2 );
                DruP( "p05", "", "", "", "", "", ToString( proc ) + " %" );
            }
        }
        lp_3 = 0;
        // lp_2 counts the groups added to t2, so the first group copies t3 and later groups sum
        // into it.
        if ( lp_2 == 0 )
        {
			t2 = TablCopy( t3 );
        }
        else
        {
			t2 = TablSum( t2, t3 );
        }
        lp_2 = lp_2 + 1;
	}
	#endregion
    #endregion

  }
}
