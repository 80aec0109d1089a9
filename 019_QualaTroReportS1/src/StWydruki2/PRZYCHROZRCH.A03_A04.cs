/*
 * A03 and A04 print summary blocks: each builds a layout with Tabl into tm, prints a named block
 * with DTVDru, then drops it with DTVRemove. An extra block prints only when przroz is "R".
 */
namespace QualaTro.Report.S1.StWydruki2
{
    public partial class PRZYCHROZRCH : QualaTro.Algor.ReportBase
    {
        public void A03()
        {
            this.lp_2 = 0;
            this.tm = this.Tabl(-1, -1, -1, 1, 2, 3, -1);
            this.DTVDru("SUMA", "p05", "tm");
            base.DTVRemove("SUMA");
            DruP(this, "p05", "Razem:", this.keyv, "", "", t2[22], t2[23], "");
            if (przroz == "R")
            {
                this.tm = this.Tabl(-1, -1, 1, -1, 2, 3, 4);
                this.DTVDru("SUMAR", "p07", "tm");
            }
            // SUMAR is removed even when przroz is not "R" and the block was not printed.
            base.DTVRemove("SUMAR");
            // t2 is zeroed only after its entries 22 and 23 are printed on the "Razem:" line.
            this.t2 = SqlZerujT(this.t2);
            this.LineMove(3, "p05");
        }

        public void A04()
        {
            this.tm = this.Tabl(-1, -1, 1, -1, 2, 3, -1);
            this.DTVDru("SUMA=", "p06", "tm");
            base.DTVRemove("SUMA=");
            this.tm = this.Tabl(-1, -1, 1, -1, 2, 3, -1);
            this.DTVDru("OGOLEM", "p06", "tm");
            if (przroz == "R")
            {
                this.tm = this.Tabl(-1, -1, 1, -1, 2, 3, 4);
                this.DTVDru("SUMAR=", "p07", "tm");
            }
            base.DTVRemove("SUMAR=");
        }
    }
}
