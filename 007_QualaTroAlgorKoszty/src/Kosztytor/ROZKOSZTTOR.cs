/*
 * Runs the cost-settlement steps of an accounting report. A00 refuses an archived month and
 * otherwise runs the algorithm inside a progress display. A01 posts cost-distribution entries
 * under voucher symbol K40 in three groups, each with its own description. A10 calls the database
 * function koszt.zamkniecie under symbol K99. A40 deletes K40 and K99 vouchers on request. The
 * value in aaa is assigned in A00 and read by the other steps.
 */
using System.Windows.Forms;
using System.Reflection;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using System.Runtime.CompilerServices;
namespace QualaTro.Algor.Koszty.Kosztytor
{
    public class ROZKOSZTTOR : ReportBase
    {
        // Procedura rozliczania kosztów na dowód
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The archive check uses rok and mc, not the rokKal and mcKal values just converted.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                // Returning here skips ProgressStart, so no progress display is left open.
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
                return;
            }
            // A01, A10 and A40 pass this saved value to ZSINIT.
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            ProgressStart();
            RunAlgor(ToInt(r));
            ProgressStop();
        }

        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K40");
            ZSINIT("opis", "Rozliczenie kosztów");
            // Each group first builds the sw and mw selections, pairs them with ZSWSP and only
            // then distributes with ZSN.
            ll = ZSO("sw", "507", "");
            lm = ZSO("mw", "501..", "20|30|31");
            ZSWSP(ll, lm);
            ZSN("mw", "501xx", "20|30|31", 1, "501xx50", 2, "50799", true, true);             // Rozłożenie koszty wyrobu na pozostałe konta mc

            // The description is reset before each group, so each group's entries carry its own
            // text.
            ZSINIT("opis", "Rozliczenie kosztów ogólnych budowy");
            ZSP("sw", "506xx", "", 1, "501xx50", 2, "506xx99");             // samo przeniesienie 

            ZSINIT("opis", "Rozliczenie kosztów zarządu");
            ll = ZSO("sw", "550", "");
            lm = ZSO("mw", "501..", "20|30|31");
            ZSWSP(ll, lm);
            ZSN("mw", "501xx", "20|30|31", 1, "711xx2", 2, "55099", true, true);             // Rozłożenie kosztów zarządu
            ZSPRT("mw", "501xx", "", 1, "711xx1", 2, "501xx99");             // samo przeniesienie
        }

        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K99");
            // The first argument is an empty string, and :rok and :ksiegi are bound as int2.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }


        // Kasowanie zaksięgowanego dowodu
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            // The literal "Cancel" result means the box was dismissed, so nothing is deleted.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (x != "Cancel")
            {
                // An empty symbol deletes every K40 and K99 voucher for the user-month.
                if (IsEmpty(x))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "K40");
                    ZSDELSD(aaa, "K99");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else
                {
                    if (!IsEmpty(x) && x != "Cancel")
                    {
                        y = Trim(x);
                        // Only the symbols "K40" and "K99" can be deleted, which keeps non-cost
                        // vouchers out of reach.
                        g = Contains(",K40,K99,", "," + y + ",");
                        if (g)
                        {
                            ProgressStart();
                            ZSDELSD(aaa, y);
                            ProgressStop();
                            sm = "Dowody sd= " + y + " zostały skasowane";
                            ShowM(sm, "Komunikat", 0);
                        }
                        else
                            ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                    }
                }
            }
            // The grid is refreshed on every path, including Cancel and rejected input.
            GridRefreshForm("Księgowość", "KR01");
        }

        public override void Init()
        {
        }
    }
}
