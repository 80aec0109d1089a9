/*
 * Prints the page total row from tsb, combines tsb into tsk via TablSum, resets tsb to blank
 * labels and zero amounts, then prints tsk labelled with kon_rap.
 */
namespace QualaTro.Report.F1.KsZlKorbo
{
    public partial class KORBOZL : Algor.ReportBase
    {
        public void A92()
        {
            //tsb tabela sumująca b - bieżąca, tsk sumująca k - kumulacja 
            //sumowanie dla strony 
            tsb[0] = "";
            tsb[1] = "razem strona";
            DruP("p05", tsb[0], "", "", "", "", tsb[1],
                        "", "", "", "", "", "", "", "", "", tsb[3], tsb[4]);
            // This must come before the next line, which replaces tsb and zeroes indices 3 and 4.
            tsk = TablSum(tsk, tsb);
            tsb = Tabl(new object[] { "", "", "", 0m, 0m });
            //sumowanie narastająco
            tsk[0] = kon_rap;
            tsk[1] = "razem narast.";
            DruP("p04", tsk[0], "", "", "", "", tsk[1],
                        "", "", "", "", "", "", "", "", "", tsk[3], tsk[4]);
        }
    }
}
