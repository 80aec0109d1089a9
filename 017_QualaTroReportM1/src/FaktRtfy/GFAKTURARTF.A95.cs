/*
 * Prints a block of output through DruP and DruT, driven by the dynamic fields DF and stopka and
 * the TKOL values; nothing is printed unless DF["sa_pozycje"] is true.
 */
namespace QualaTro.Report.M1.FaktRtfy
{
    using Microsoft.CSharp.RuntimeBinder;
    using QualaTro.Algor;
    using System.Windows.Forms;

    public partial class GFAKTURARTF : ReportBase
    {
        private dynamic DF;
        private dynamic stopka;
        private dynamic TKOL1;
        private dynamic TKOL2;
        private dynamic TKOL3;
        private dynamic TKOL4;

        public void A95()
        {
            // When stopka is true, the method only calls LineMove(1, 10) and skips all printing.
            if (stopka == true)
            {
                LineMove(1, 10);
                return;
            }
            if (nap_selekt != "" && DF["sa_pozycje"])
                DruP("v03", nap_selekt);

            if (DF["sa_pozycje"])
            {
                // Only idfirm "KRA" with c_lang "RUS" prints TKOL1 through p24; every other case
                // uses p21.
                if (idfirm == "KRA" && c_lang == "RUS")
                {
                    this.DruT("p24", TKOL1);
                }
                else
                {
                    this.DruT("p21", TKOL1);
                }
                this.DruT("p23", TKOL2);
                // TKOL3 reuses the p23 template of TKOL2 and is printed only when k10_netto3 is
                // non-empty.
                if (DF["k10_netto3"] != "")
                {
                    this.DruT("p23", TKOL3);
                }
                this.DruT("p22", TKOL4);
            }
        }
    }
}
