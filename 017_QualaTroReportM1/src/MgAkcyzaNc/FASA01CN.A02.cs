/*
 * Writes one "Razem" total row through DruP, with columns chosen by n_uklad. Layouts 1 and 3 print
 * a per-unit figure derived from r_3, layouts 2 and 4 print a difference, and any other n_uklad
 * prints nothing.
 */
namespace QualaTro.Report.M1.MgAkcyzaNc
{
    using QualaTro.Algor;

    public partial class FASA01CN : ReportBase
    {
        public void A02()
        {
            #region

            #region
            if (n_uklad == 1 )
            {
                // A zero r_3 gives 0 instead of dividing; for example, r_5 = 10 and r_3 = 4 give
                // cena1 = 2.5.
                if (r_3 != 0) cena1 = Round(r_5 / r_3, 2); else cena1 = 0d;
                DruP(this, "p03", "Razem", "", "", "", r_3, cena1, r_5, r_6);
            }
            else if (n_uklad == 2)
            {
                DruP(this, "p03", "Razem", "", "", "", r_3, r_5, r_6, r_6 - r_5);
            }
            #endregion
            #region
            if (n_uklad == 3 )            
            {
                if (r_3 != 0) cena2n = Round(r_6 / r_3, 2); else cena2n = 0d;
                DruP(this, "p03", "Razem", "", "", "", r_3, cena2n, r_5, r_6);
            }
            else if (n_uklad == 4)
            {
                DruP(this, "p03", "Razem", "", "", "", r_3, r_4, r_6, r_6-r_4);
            }
            #endregion

            #endregion
        }
    }
}
