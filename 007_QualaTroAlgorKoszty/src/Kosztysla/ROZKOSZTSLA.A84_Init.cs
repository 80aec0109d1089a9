/*
 * A84 wraps a fixed series of ZSINIT and ZSP calls between ProgressStart and ProgressStop, while
 * Init is overridden with an empty body.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztysla
{
    public partial class ROZKOSZTSLA : ReportBase
    {
        public void A84()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Przeniesienie kosztów");
            // Each ZSP row passes "hw" or "sw", a source pattern, a third string, then a pattern
            // after 1 and the source pattern suffixed with 999 after 2.
            ZSP("hw", "501yyyyyyxxxx", "", 1, "711xxxx1", 2, "501yyyyyyxxxx999");
            ZSP("hw", "509yyyyyyxxxx", "", 1, "711xxxx6", 2, "509yyyyyyxxxx999");
            ZSP("hw", "505xx", "", 1, "715xx", 2, "505xx999");
            ZSP("hw", "511xxxx", "", 1, "714xxxx", 2, "511xxxx999");
            ZSP("sw", "550", "", 1, "725", 2, "550999");
            ZSP("sw", "5061xx", "...", 1, "7161xx1", 2, "5061xx999");// 5061xx do 7161xx1
            ZSP("sw", "5062xx", "...", 1, "7162xx1", 2, "5062xx999");// 5062xx do 7162xx1
            ProgressStop();
        }

        public override void Init()
        {
        }
    }
}
