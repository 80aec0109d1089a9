/*
 * Cost-settlement routines for the ledger: A00 reads the period, refuses an archived month, sets
 * the document date and runs the algorithm step chosen by r. A01 books the K40 postings for site
 * and management costs, and A10 runs a database closing under symbol K40's partner K99. A40
 * deletes K40 and K99 documents on request. All three read aaa, which only A00 assigns.
 */
namespace QualaTro.Algor.Koszty.Kosztysrp
{
    public class ROZKOSZTSRP : ReportBase
    {
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);

            // An archived "F1" month stops the run before the date or algorithm is touched.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
                return;
            }

            // aaa is later passed to ZSINIT in A01, A10 and A40.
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
            ZSINIT("opis", "Rozliczenie kosztów budów");
            ZSPRT("mw", "501xxxx", "", 1, "711xx1", 2, "501xxxx99");

            ZSINIT("opis", "Rozliczenie kosztów zarządu");
            ZSP("mw", "550xx", "", 1, "715", 2, "550xx99");
        }

        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K99");
            // The closing is done by the database function koszt.zamkniecie with an empty first
            // argument plus the year and ledger parameters; SqlOpenDml executes it.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }

        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");

            // A "Cancel" answer skips all deletion, but the grid below is still refreshed.
            if (!(x == "Cancel"))
            {
                // Empty input deletes both cost symbols at once.
                if (IsEmpty(x))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "K40");
                    ZSDELSD(aaa, "K99");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else if (!IsEmpty(x) && (x != "Cancel"))
                {
                    y = Trim(x);
                    // Only a symbol that passes the K40 and K99 check is deleted; any other symbol is
                    // refused with a message.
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
                    {
                        ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                    }
                }
            }
            // Runs on every path, including cancel and refusal.
            GridRefreshForm("Księgowość", "KR01");
        }

        public override void Init()
        {
        }
    }
}
