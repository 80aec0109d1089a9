/*
 * Runs a cost-settlement procedure as a set of separately invoked steps on a ReportBase host. A00
 * converts the calendar and ledger year and month to integers and stops with a message when
 * RMArchiw returns true for the ledger period. Otherwise it stores id_users_mc in aaa and runs
 * RunAlgor for the calendar year inside a progress indicator. A01 to A04 each pass aaa, the branch
 * o, a document symbol K90 to K93 and a description to ZSINIT, then post account patterns through
 * ZSP, ZSO, ZSN and ZSPRT. A10 and A88 call database functions, and A40 deletes documents by
 * symbol; A01 to A04, A10 and A40 read aaa as A00 last set it.
 */
using System.Windows.Forms;
using System.Security;

namespace QualaTro.Algor.Koszty.Kosztypbi
{
    public class ROZKOSZTPBI : ReportBase
    {
        public void A00()
        {
            {
                _rok = ToInt(rokKal); // rok kalendarzowy
                _mc = ToInt(mcKal); // mc kalendarzowy

                _r = ToInt(rok); // rok ksiegowy
                _m = ToInt(mc); // mc ksiegowy

                // RMArchiw is checked with the ledger year and month, not the calendar ones; when
                // it returns true the method exits before aaa, d_ksi or the progress indicator are
                // touched.
                TN = RMArchiw("F1", _r, _m);
                if (TN) { ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość"); return; }

                // aaa is assigned only here among these methods, so the other steps pass to ZSINIT
                // or ZSDELSD whatever value the latest A00 that passed the archive check stored.
                aaa = id_users_mc; // k12 dok "to" t = id_users
                d_ksi = Data();
                ZSINIT("d_dowodu", d_ksi);
                ProgressStart();
                // RunAlgor receives the calendar year _rok, while the archive check above used the
                // ledger year _r.
                RunAlgor(_rok);
                ProgressStop();
            }

        }

        public void A01()
        {
            {
                // Every ZSP here uses "nw", the value "2", the argument 4 and the counterpart
                // 55599; each target is its source pattern with a trailing 2, e.g. 710xxxxx
                // becomes 710xxxxx2, the same targets A03 writes against 55599.
                ZSINIT(aaa);
                ZSINIT("id_ks_oddzial", o);
                ZSINIT("sdowo", "K90");
                ZSINIT("opis", "Storno kosztów zarządu");

                ZSP("nw", "71901", "2", 3, "719012", 4, "55599"); // koszty zarzadu
                ZSP("nw", "710xxxxx", "2", 3, "710xxxxx2", 4, "55599"); // koszty zarzadu
                ZSP("nw", "711xxxxx", "2", 3, "711xxxxx2", 4, "55599"); // koszty zarzadu
                ZSP("nw", "712xx", "2", 3, "712xx2", 4, "55599"); // koszty zarzadu

            }
        }

        public void A02()
        {
            {
                ZSINIT(aaa);
                ZSINIT("id_ks_oddzial", o);
                ZSINIT("sdowo", "K91");
                ZSINIT("opis", "obroty wewnętrzne");

                // Each "mm" line pairs a 780 pattern with the 781 pattern of the same width and a
                // 71 pattern with suffix 3, e.g. 7800xxxxx with 7810xxxxx and 710xxxxx3.
                ZSP("mm", "7800xxxxx", "", 1, "7810xxxxx", 3, "710xxxxx3");
                ZSP("mm", "7801xxxxx", "", 1, "7811xxxxx", 3, "711xxxxx3");
                ZSP("mm", "7802xx", "", 1, "7812xx", 3, "712xx3");

                // -----------------------------------------------------
                ZSINIT("opis", "Rozl. kosztow ogólnych 502");
                // Each 502 block keeps one order: ZSO for the 5020n account into ll, ZSO for the
                // matching 5010n source into x1 and lm, ZSWSP on ll and lm into wsp, ll copied to
                // z1, then ZSN; ZSO patterns use dots where ZSN uses x, e.g. 50101... against
                // 50101xxx.
                ll = ZSO("mw", "50201", "");
                x1 = ZSO("mw", "50101...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                // With a single ZSN per block, both flags are true; the target appends 60 to the
                // source pattern and the counterpart is the block's 5020n99 account.
                ZSN("mw", "50101xxx", "05|07", 1, "50101xxx60", 2, "5020199", true, true);

                ll = ZSO("mw", "50202", "");
                x1 = ZSO("mw", "50102...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "50102xxx", "05|07", 1, "50102xxx60", 2, "5020299", true, true);

                ll = ZSO("mw", "50203", "");
                x1 = ZSO("mw", "50103...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "50103xxx", "05|07", 1, "50103xxx60", 2, "5020399", true, true);

                ll = ZSO("mw", "50204", "");
                x1 = ZSO("mw", "50104...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "50104xxx", "05|07", 1, "50104xxx60", 2, "5020499", true, true);

                ll = ZSO("mw", "50205", "");
                x1 = ZSO("mw", "50105...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "50105xxx", "05|07", 1, "50105xxx60", 2, "5020599", true, true);

                ll = ZSO("mw", "50206", "");
                x1 = ZSO("mw", "50106...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "50106xxx", "05|07", 1, "50106xxx60", 2, "5020699", true, true);

                ll = ZSO("mw", "50207", "");
                x1 = ZSO("mw", "50107...", "05|07");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "50107xxx", "05|07", 1, "50107xxx60", 2, "5020799", true, true);

                // -----------------------------------------------------
                ZSINIT("opis", "Rozl. kosztow ogólnych 532");

                // The 532 blocks repeat that order but filter with "05" only, where the 502 blocks
                // pass "05|07".
                ll = ZSO("mw", "5321", "");
                x1 = ZSO("mw", "5311....", "05");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "5311xxxx", "05", 1, "5311xxxx60", 2, "532199", true, true);

                ll = ZSO("mw", "5322", "");
                x1 = ZSO("mw", "5312....", "05");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "5312xxxx", "05", 1, "5312xxxx60", 2, "532299", true, true);

                ll = ZSO("mw", "5323", "");
                x1 = ZSO("mw", "5313....", "05");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "5313xxxx", "05", 1, "5313xxxx60", 2, "532399", true, true);

                ll = ZSO("mw", "5324", "");
                x1 = ZSO("mw", "5314....", "05");
                lm = x1;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                ZSN("mw", "5314xxxx", "05", 1, "5314xxxx60", 2, "532499", true, true);


                // -----------------------------------------------------
                ZSINIT("opis", "Rozl. kosztow ogólnych 534");

                {
                    // The 534 group uses one ZSP instead of the ZSO, ZSWSP and ZSN sequence,
                    // moving 534xx to 535xx60 against 534xx99.
                    ZSP("mw", "534xx", "", 1, "535xx60", 2, "534xx99"); // przeniesienie kosztow ogolnych na konto kosztow
                }

                // -----------------------------------------------------
                ZSINIT("opis", "Rozl. kosztow zakupu 503");

                ll = ZSO("mw", "503", "");
                x1 = ZSO("mw", "501.....", "01");
                x2 = ZSO("mw", "531.....", "01");
                x3 = ZSO("mw", "535..", "01");
                // lm sums three source totals, e.g. x1 = 100, x2 = 50 and x3 = 50 give lm = 200,
                // which ZSWSP pairs with the 503 total in ll.
                lm = x1 + x2 + x3;
                wsp = ZSWSP(ll, lm);
                z1 = ll;
                // Of the three ZSN calls that follow one wsp, only the first passes true as the
                // first flag and only the last passes true as the second; A03 follows the same
                // pattern with four calls.
                ZSN("mw", "501xxxxx", "01", 1, "501xxxxx04", 2, "50399", true, false); // przeniesienie kosztow robocizny zakladu na konto kosztow
                ZSN("mw", "531xxxxx", "01", 1, "531xxxxx04", 2, "50399", false, false); // przeniesienie kosztow produkcji uslugowej na konto kosztow
                ZSN("mw", "535xx", "01", 1, "535xx04", 2, "50399", false, true); // przeniesienie kosztow sprzedazy na konto kosztow


            }
        }

        public void A03()
        {
            {
                ZSINIT(aaa);
                ZSINIT("id_ks_oddzial", o);
                ZSINIT("sdowo", "K92");
                ZSINIT("opis", "Rozl. kosztow zarządu");

                // Unlike A02, the 555 total is read with "sw" while the four sources use "nm" with
                // no filter, and lm adds all four.
                ll = ZSO("sw", "555", "");
                x1 = ZSO("nm", "7001.....", "");
                x2 = ZSO("nm", "701.....", "");
                x3 = ZSO("nm", "702..", "");
                x4 = ZSO("nm", "70901", "");
                lm = x1 + x2 + x3 + x4;
                wsp = ZSWSP(ll, lm);
                z1 = ll;

                // Each source pattern maps to a target also used in A01, e.g. 7001xxxxx to
                // 710xxxxx2, always against 55599.
                ZSN("nm", "7001xxxxx", "", 1, "710xxxxx2", 2, "55599", true, false);
                ZSN("nm", "701xxxxx", "", 1, "711xxxxx2", 2, "55599", false, false);
                ZSN("nm", "702xx", "", 1, "712xx2", 2, "55599", false, false);
                ZSN("nm", "70901", "", 1, "719012", 2, "55599", false, true);

            }
        }

        public void A04()
        {
            {
                ZSINIT(aaa);
                ZSINIT("id_ks_oddzial", o);
                ZSINIT("sdowo", "K93");
                ZSINIT("opis", "Przeniesienie kosztów");

         // Each ZSPRT moves a source group to a 71 target with suffix 1 against the source pattern
         // with suffix 99, e.g. 501xxxxx to 710xxxxx1 against 501xxxxx99.
         ZSPRT("sw", "501xxxxx", "", 1, "710xxxxx1", 2, "501xxxxx99");
         ZSPRT("sw", "531xxxxx", "", 1, "711xxxxx1", 2, "531xxxxx99");
         ZSPRT("sw", "535xx", "", 1, "712xx1", 2, "535xx99");
         ZSPRT("sw", "509xx", "", 1, "719xx1", 2, "509xx99");
            }
        }



        public void A10()
        {
            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOZ");
            // The call passes an empty varchar and the :rok and :ksiegi placeholders to
            // koszt.zamkniecie; SqlOpenDml executes it between ProgressStart and ProgressStop.
            string q = @" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)";
            SqlSetCommand(q, 0);
            SqlOpenDml();
            ProgressStop();

        }



        public void A88()
        {
            ProgressStart();

            // The ledger year, month and book are bound below as r, m and k and the calendar month
            // and year as mk and rk; 'PK' and a null bigint are fixed in the query text.
            string q =
            @" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)";
            SqlSetCommand(q, 0);
            SqlAddParameter("r", rok);
            SqlAddParameter("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter("mk", mcKal);
            SqlAddParameter("rk", rokKal);


            SqlOpenDml();
            ProgressStop();
        }

        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = this.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // The literal "Cancel" skips all deletion, but the grid refresh at the end still runs.
            if (x != "Cancel")
            {
            // Empty input deletes all five cost symbols for aaa, KOZ included.
            if (IsEmpty(x))
            {
                ProgressStart();
                ZSDELSD(aaa, "K90");
                ZSDELSD(aaa, "K91");
                ZSDELSD(aaa, "K92");
                ZSDELSD(aaa, "K93");
                ZSDELSD(aaa, "KOZ");
                ProgressStop();
                sm = "Wszystkie dowody kosztowe zostały skasowane";
                ShowM(sm, "Komunikat", 0);
            }
            else 
            {
                y=Trim(x);
                // Wrapping the trimmed symbol in commas lets only a whole listed symbol match: K91
                // gives ,K91, and is found, K9 gives ,K9, and is not; KOZ is absent from the list,
                // so it is removed only through empty input.
                g = Contains(",K90,K91,K92,K93,", "," + y + ",");
                if(g) // liczby z grupy
                {
                    ProgressStart();
                    ZSDELSD(aaa,y);
                    ProgressStop();
                    sm = "Dowody sd= " + y + " zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else
                {
                    ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0,2);

                }
            }
            }

            // Runs after every branch, including cancellation and rejected symbols.
            GridRefreshForm("Księgowość", "KR01");
        }


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ROZKOSZTPBI"/> class.
        /// </summary>
        public ROZKOSZTPBI()
        {
            
        }

        #endregion

        #region Methods

        public override void Init()
        {
         
        }

        #endregion
    }

}
