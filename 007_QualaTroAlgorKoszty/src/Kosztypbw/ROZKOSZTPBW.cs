/*
 * Runs a cost-settlement sequence for a selected period and deletes its results by document
 * symbol. A00 checks that the booking month is not archived, copies id_users_mc into aaa,
 * registers the document date, then calls RunAlgor. A01 to A04 and A10 each open a set with
 * ZSINIT(aaa), branch o and a document symbol (K90, K91, K92, K93 or KOS) before calling the ZS
 * routines or a server function. A40 deletes by those same symbols, and A88 calls a server
 * function for the period. Each step takes aaa as A00 left it.
 */
using System;
using QualaTro.Algor;
using System.Linq;
namespace QualaTro.Algor.Koszty.Kosztypbw
{
	public class ROZKOSZTPBW : ReportBase
	{
 
// START.de.1                                                                                                                                                                                                                                                                                                                              

        public void A00()
        {

            // The calendar year and month are converted alongside the booking year and month, but
            // only _r and _m feed the archive check below.
            _rok = ToInt(this.rokKal);
            _mc = ToInt(this.mcKal);
            _r = ToInt(this.rok);
            // When RMArchiw reports the booking month _r/_m as archived for "F1", the method shows
            // a message and returns before aaa, the date or RunAlgor are touched.
            _m = ToInt(this.mc); TN = this.RMArchiw("F1", _r, _m);
            if (TN) {
            ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
            return;
            }
            // aaa is assigned only after the archive check passes, so after an early return later
            // ZSINIT(aaa) calls see whatever aaa held before.
            aaa = id_users_mc;

            d_ksi = this.Data();

            // The date from Data() is registered under "d_dowodu" before RunAlgor is called.
            this.ZSINIT("d_dowodu", d_ksi);

            this.ProgressStart(); this.RunAlgor(this.ToInt(this.r)); this.ProgressStop();


        }
        public void A01()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o); 
            this.ZSINIT("sdowo", "K90");  
            this.ZSINIT("opis", "Storno kosztów zarządu");

            // Each ZSP call passes a source pattern, the value "2", numbers 3 and 4, a target
            // pattern and 55599; the targets end in 2, matching the targets A03 passes to ZSN.
            this.ZSP("nw", "710xxx", "2", 3, "710xxx2", 4, "55599");
            this.ZSP("nw", "711xxx", "2", 3, "711xxx2", 4, "55599");
            this.ZSP("nw", "712xx", "2", 3, "712xx2", 4, "55599");
            this.ZSP("nw", "719xx", "2", 3, "719xx2", 4, "55599");

        }


        public void A02()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o); 
            this.ZSINIT("sdowo", "K91"); 
            this.ZSINIT("opis", "Rozl. kosztow ogólnych");
            // ll takes the "sw" value for 502 and lm the "mw" value for 501; ZSWSP combines them
            // into wsp and z1 keeps ll before ZSN is called for 501xxx. The block below repeats
            // this for 534 and 531.
            ll = this.ZSO("sw", "502", "");
            x1 = this.ZSO("mw", "501", "");
            lm = x1;              
            wsp = this.ZSWSP(ll, lm);
            z1 = ll;
            // Both trailing flags are true here because each group has a single ZSN call, unlike
            // A03 where they are split between the first and last call.
            this.ZSN("mw", "501xxx", "05|07", 1, "501xxx60", 2, "50299", true, true);

            ll = this.ZSO("sw", "534", "");
            x1 = this.ZSO("mw", "531", "");
            lm = x1;    
            wsp = this.ZSWSP(ll, lm);
            z1 = ll;
            this.ZSN("mw", "531xxx", "05", 1, "531xxx60", 2, "53299", true, true);

        }

        public void A03()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o); 
            this.ZSINIT("sdowo", "K92");
            this.ZSINIT("opis", "Rozl. kosztow zarządu");
            ll = this.ZSO("sw", "555", "");
            x1 = this.ZSO("nm", "700", "...");
            x2 = this.ZSO("nm", "701", "...");
            x3 = this.ZSO("nm", "702", "..");
            x4 = this.ZSO("nm", "709", "01");
            // lm sums the four "nm" values, so wsp relates ll for 555 to all four groups at once;
            // values 10, 20, 30 and 40 give lm = 100.
            lm = x1 + x2 + x3 + x4; 
            wsp = this.ZSWSP(ll, lm);
            // Only the first of these calls passes true as the first flag and only the last passes
            // true as the second, so reordering them moves those flags to other accounts.
            this.ZSN("nm", "700xxx", "", 1, "710xxx2", 2, "55599", true, false);
            this.ZSN("nm", "701xxx", "", 1, "711xxx2", 2, "55599", false, false);
            this.ZSN("nm", "702xx", "", 1, "712xx2", 2, "55599", false, false);
            this.ZSN("nm", "70901", "", 1, "719012", 2, "55599", false, true);

        }

        public void A04()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o); 
            this.ZSINIT("sdowo", "K93");
            this.ZSINIT("opis", "Przeniesienie kosztów");
            // Each ZSPRT call pairs a source pattern with a target ending in 1 and a pattern
            // ending in 99.
            this.ZSPRT("sw", "501xxx", "", 1, "710xxx1", 2, "501xxx99");
            this.ZSPRT("sw", "531xxx", "", 1, "711xxx1", 2, "531xxx99");
            this.ZSPRT("sw", "535xx", "", 1, "712xx1", 2, "535xx99");
            this.ZSPRT("sw", "509xx", "", 1, "719xx1", 2, "509xx99");

        }

        public void A10()
        {
            this.ProgressStart();
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o); 
            this.ZSINIT("sdowo", "KOS");


            // An empty string and the rok and ksiegi placeholders, cast to int2, go to
            // koszt.zamkniecie; the progress display spans ZSINIT through SqlOpenDml.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml(); this.ProgressStop();


        }

        public void A88()
        {
            this.ProgressStart();

            // Each named placeholder has a SqlAddParameter call of the same name; 'PK' and a null
            // bigint are fixed in the statement.
            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
            SqlAddParameter("r", rok);
            SqlAddParameter("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter("mk", mcKal);
            SqlAddParameter("rk", rokKal);

            SqlOpenDml();
            this.ProgressStop();
        }

        public void A40()
        {

            // usunięcie dekretów rozliczających

            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o); 
            x = "";
            // x starts empty; a result equal to "Cancel" skips all deletion.
            x = this.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");

            if (!(x == "Cancel"))
            {
                if (this.IsEmpty(x))
                {
                    // Empty input removes all five symbols, including KOS from A10.
                    this.ProgressStart(); this.ZSDELSD(aaa, "K90"); this.ZSDELSD(aaa, "K91"); this.ZSDELSD(aaa, "K92"); this.ZSDELSD(aaa, "K93"); this.ZSDELSD(aaa, "KOS"); this.ProgressStop();

                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    this.ShowM(sm, "Komunikat", 0);

                }
                else
                {
                    // usunięcie dekretów rozliczających KOszty OGólne i zarząd
                    if (!this.IsEmpty(x) && x != "Cancel")
                    {
                        // The trimmed input must be exactly K90, K91, K92 or K93; KOS cannot be
                        // removed on its own, and other text only shows a message.
                        y = this.Trim(x);
                        g = y == "K90" || y == "K91" || y == "K92" || y == "K93";

                        if (g)
                        {
                            this.ProgressStart(); this.ZSDELSD(aaa, y); this.ProgressStop();
                            this.sm = "Dowody sd= " + y + " zostały skasowane";
                            this.ShowM(sm, "Komunikat", 0);

                        }
                        else
                        {
                            this.ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);

                        }

                    }

                }

            }
            // The grid refresh runs on every path, including cancel and rejected input.
            this.GridRefreshForm("Księgowość", "KR01");  

        }
// END.de. 2                                                                                                                                                                                                                                                                                       
// START.de. 3                                                                                                                                                                                                                                                       
        #region Init
        public override void Init()
        {
        }
        #endregion Init

        #region Constructor
        /// <summary>
        /// Init and the constructor are both empty, so aaa and the period values come only from
        /// A00.
        /// </summary>
        public ROZKOSZTPBW() { }
        #endregion Constructor

// END.de.3                                                                                                                                                                                                                                                           
    }
}
