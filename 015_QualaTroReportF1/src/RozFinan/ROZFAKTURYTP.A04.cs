namespace QualaTro.Report.F1.RozFinan
{
    using QualaTro.Algor;

    public partial class ROZFAKTURYTP : ReportBase
    {
        /// <summary>
        /// Prints nothing when nz is neither "N" nor "Z".
        /// </summary>
        public void A04()
        {
            if (nz == "N")
            {
                // With only one page, the placeholder line is moved back and blanked instead of
                // printing the totals row.
                if (lp_3 > 1) DruY(p03, nz, "", "", "", "", "", "", "Razem", t4n[15], t4n[8] - t4n[9], "", ""); // razem na 2 i więcej strone
                else { LineMove(-1, "p03"); DruP(p03, "", "", "", "", "", "", "", "", "", "", "", "", ""); } // dla 1 strony, usuwanie "od strony"
            }
            if (nz == "Z")
            {
                if (lp_3 > 1) DruY(p03, nz, "", "", "", "", "", "", "Razem", t4z[15], t4z[8] - t4z[9], "", "");  // razem na 2 i więcej strone
                else { LineMove(-1, "p03"); DruP(p03, "", "", "", "", "", "", "", "", "", "", "", "", "", ""); } // dla 1 strony, usuwanie "od strony"
            }
        }
    }
}
