/*
 * Builds a set of report steps on the partial ROZKOSZTCHM class. A09, A20 and A10 each follow the
 * same frame: start progress, set shared state through ZSINIT (aaa, the branch value o and an
 * sdowo code), do their work, then stop progress. A09 (K88) and A20 (K89) send fixed lists of
 * account-pattern rows through ZSP/ZSPRT, and A10 (K92) runs the database function
 * koszt.zamkniecie. A12 takes two ZSO readings and shows them side by side. A11 chains A01 through
 * A09 and then A20.
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
    public partial class ROZKOSZTCHM : QualaTro.Algor.ReportBase
    {
        public void A09()
        {
            this.ProgressStart();
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", this.o);

            this.ZSINIT("sdowo", "K88");
            this.ZSINIT("opis", "Obroty wewnętrzne 790-793");

            // In each row the three patterns carry the same number of x placeholders (7903xx,
            // 7923xx and 503xx77 all have two), with 1 before the second pattern and 2 before the
            // third.
            this.ZSP("mm", "7901xxxxxxx", "", 1, "7921xxxxxxx", 2, "501xxxxxxx77");
            this.ZSP("mm", "7902", "", 1, "7922", 2, "50277");
            this.ZSP("mm", "7903xx", "", 1, "7923xx", 2, "503xx77");
            this.ZSP("mm", "7904", "", 1, "7924", 2, "50477");
            this.ZSP("mm", "7905x", "", 1, "7925x", 2, "505x77");
            this.ZSP("mm", "79061", "", 1, "79261", 2, "53110077");
            this.ZSP("mm", "79062", "", 1, "79262", 2, "53110077");
            // These two 7907 rows pass 3 instead of 2, and their third pattern starts with 716
            // rather than ending in 77 like the others.
            this.ZSP("mm", "79071xx", "", 1, "79271xx", 3, "7161xx1");
            this.ZSP("mm", "79072xx", "", 1, "79272xx", 3, "7162xx1");
            this.ZSP("mm", "7909", "", 1, "7929", 2, "53377");
            this.ZSP("mm", "7911", "", 1, "793131", 2, "52777");
            this.ZSP("mm", "7912x", "", 1, "7932x", 2, "540x77");
            this.ZSP("mm", "7913x", "", 1, "7933x", 2, "541x77");
            this.ZSP("mm", "7914", "", 1, "7934", 2, "50777");
            this.ZSP("mm", "7915", "", 1, "7935", 2, "54577");
            this.ZSP("mm", "7916", "", 1, "7936", 2, "52877");
            this.ZSP("mm", "7917", "", 1, "7937", 2, "54477");
            this.ZSP("mm", "7918", "", 1, "7938", 2, "50877");
            this.ZSP("mm", "7919", "", 1, "7939", 2, "50977");
            this.ProgressStop();
        }



        public void A20()
        {
            this.ProgressStart();
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", this.o);

            this.ZSINIT("sdowo", "K89");
            this.ZSINIT("opis", "Przeniesienie kosztów");

            // ZSPRT replaces ZSP only for the 501, 505 and 500 rows; all rows keep the same
            // argument layout.
            this.ZSPRT("sw", "501xxxxxxx", "..", 1, "711xxxxxxx1", 2, "501xxxxxxx99");
            this.ZSP("sw", "502", "..", 1, "7121", 2, "50299");
            this.ZSP("sw", "503xx", "..", 1, "713xx1", 2, "503xx99");
            this.ZSP("sw", "504", "..", 1, "7141", 2, "50499");

            this.ZSPRT("sw", "505x", "..", 1, "715x1", 2, "505x99");
            // Only this row passes an empty third argument and a target without the 99 suffix.
            this.ZSP("sw", "526xx", "", 1, "726xx1", 2, "526xx");
            this.ZSP("sw", "527", "..", 1, "7271", 2, "52799");
            this.ZSP("sw", "531xxx", "..", 1, "716xxx1", 2, "531xxx99");
            this.ZSP("sw", "533", "..", 1, "7181", 2, "53399");

            this.ZSPRT("sw", "500xxxx", "..", 1, "710xxxx1", 2, "500xxxx99");
            this.ZSP("sw", "540x", "..", 1, "728x1", 2, "540x99");
            this.ZSP("sw", "541x", "..", 1, "734x1", 2, "541x99");
            this.ZSP("sw", "542", "..", 1, "7351", 2, "54299");
            this.ZSP("sw", "528", "..", 1, "7251", 2, "52899");
            this.ZSP("sw", "544", "..", 1, "7391", 2, "54499");
            this.ZSP("sw", "545", "..", 1, "7361", 2, "54599");
            this.ZSP("sw", "547xx", "..", 1, "737xx1", 2, "547xx99");
            this.ZSP("sw", "507", "..", 1, "7431", 2, "50799");
            this.ZSP("sw", "508", "..", 1, "7451", 2, "50899");
            this.ZSP("sw", "509", "..", 1, "7471", 2, "50999");
            this.ZSP("sw", "506", "..", 1, "7191", 2, "50699");
            // Unlike the other rows, this target pattern has no 7xx prefix and no trailing 1.
            this.ZSP("sw", "525", "..", 1, "860", 2, "52599");
            this.ProgressStop();
        }



        public void A11()
        {
            // Runs the steps in fixed order, so A20 runs after A09 and all earlier steps; A10 and
            // A12 are not part of this chain.
            A01();
            A02();
            A03();
            A04();
            A05();
            A06();
            A07();
            A08();
            A09();
            A20();
        }



        public void A12()
        {
            // x1 and x2 come from identical ZSO calls, with the pz/cpz settings applied between
            // them, and both go to Show together.
            this.x1 = this.ZSO("mm", "701.......", "..");
            this.ZSINIT("pz", 11);
            this.ZSINIT("cpz", "66");
            this.x2 = this.ZSO("mm", "701.......", "..");
            this.ZSINIT("pz", 11);
            this.ZSINIT("cpz", "--");
            this.Show("aaa", this.x1, this.x2);
        }



        public void A10()
        {
            this.ProgressStart();
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", this.o);

            this.ZSINIT("sdowo", "K92");
            // PostgreSQL call with :rok and :ksiegi bound by name and cast to int2 inside the
            // query; SqlOpenDml then runs it.
            this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            this.SqlOpenDml();

            this.ProgressStop();
        }
    }
}
