/*
 * Clears the :NOTICE2 view, then sets cena2 to cena1 reduced by the percentage in pr_rabatu.
 */
using QualaTro.Algor;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia {
    public partial class OR02NAPSPEC : AlgorBase {

        #region Algor Function

        public void A09()
        {
            SaveView(":NOTICE2", "");

            TGr = (object[])this.ReadField(new[] { "cena1", "pr_rabatu", "cena2" });

            // A zero pr_rabatu copies cena1 into cena2 unchanged.
            if (TGr[1] != 0m)
            {
                // Example: cena1 100 with pr_rabatu 15 gives 100 - 15 = 85.00, rounded to two
                // decimals.
                c = Round(TGr[0] - (TGr[0] * TGr[1] / 100m), 2);
                this.SaveField("cena2", c);
            }
            else
                this.SaveField("cena2", TGr[0]);
        }
        #endregion
    }
}
