/*
 * Closes one group: adds its kw_ amounts to the ko_ totals, adds their difference to skw_f or
 * skw_z, prints total and balance lines, then clears the group and switches the line style.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTro
{
  public partial class RNALKONAUB : ReportBase
  {
    public void A02()
    {
      if (true)
      {
        // BASE
        ko_f = ko_f + kw_f;

        ko_z = ko_z + kw_z;

        ko_o = ko_o + kw_o;

      }

      if (true)
      {
        // 1
        if(kw_f > kw_z)
        {
          skw_f = skw_f + kw_f - kw_z;
        }
        else
        {
          skw_z = skw_z + kw_z - kw_f;
        }

      }

      if (true)
      {
        // 2
        b = (lp_2z > 0) ? lp_2f : 0;
        // Printing happens only when lp_2z is positive and lp_2f is nonzero.
        if (!(b != 0))
          ;
        else
        {
          for (int i = 0; i < 2; i++)
          {
            AutoMin(i);

            if (!(lp_2z > 1))
              ;
            else
              DruP("p01", "", "", "", "", "Razem fak."
              , ""
              , kw_f, kw_z );

            // For 30 against 50, the balance 20 lands in the second amount column.
            if (kw_f > kw_z)
              DruP("p20", "", "", "", "", "Saldo fak."
              , ""
              , kw_f - kw_z, "" );
            else if (kw_f < kw_z)
              DruP("p20", "", "", "", "", "Saldo fak."
              , ""
              , ""
              , kw_z - kw_f );
            else
            {
              // Equal amounts print a blank p20 line after LineMove(-1, "p20").
              LineMove(-1, "p20");

              DruY("p20", "", "", "", "", "", "", "", "");
            }

          }
        }
      }
      #region block a2
      // Clearing must follow the printing, which reads kw_f and kw_z.
      lp_2 = 0;
      kw_f = 0m;
      kw_z = 0m;
      kw_o = 0m;
      #endregion
  
      if (true)
      {
        // Numer auto kolor nieklor Linie
        colp = !colp;

        // Because colp flips on each call, consecutive groups alternate between p01 and p11.
        p_1 = (colp) ? "p01" : "p11";

        lp_3 = lp_3 + 1;
      }
    }
  }
}
