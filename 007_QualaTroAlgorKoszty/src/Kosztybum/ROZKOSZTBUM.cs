/*
 * Runs cost settlement steps for one period, each building entries under its own document symbol,
 * and deletes those documents on request. A00 converts the period fields to integers and stops
 * with a message when RMArchiw reports the month as archived. Otherwise it stores aaa and the
 * document date, then hands control to RunAlgor inside a progress display. A01, A02 and A03 open
 * their entries with ZSINIT under K90, K91 and K92, A10 uses KOS, and all of them read aaa, which
 * A00 assigns. A40 deletes documents with those same four symbols.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztybum
{
    public class ROZKOSZTBUM : ReportBase
    {                
        public void A00()
        {
            // przeliczenie SD kosztowych
              
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            
            // An archived month returns before aaa and d_ksi are assigned, so they keep whatever
            // values they held before.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
                return;
            }

            // aaa is passed to ZSINIT by A01, A02, A03 and A10 and to ZSDELSD by A40. This is the
            // only assignment to it shown here.
            aaa = id_users_mc;
            d_ksi = Data();

            ZSINIT("d_dowodu", d_ksi);

            ProgressStart();
            RunAlgor(ToInt(r));
            ProgressStop();
        }

        
        public void A01()
        {
            // odchylenia od cen
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K90");
            ZSINIT("opis", "Odchylenia od cen");

            ll = ZSO("sw", "340");
            x1 = ZSO("mw", "501", "01|02|03|04|05|06");
            x2 = ZSO("mw", "500", "01|02|03|04|05|06");
            x3 = ZSO("mw", "550", "01|02|03|04|05|06");
            // lm totals the three ZSO results for 501, 500 and 550 over the same six codes. ZSWSP
            // then combines it with ll, the 340 result.
            lm = x1 + x2 + x3;
            wsp = ZSWSP(ll, lm);
            
            // z1 keeps the 340 result, which is the amount the closing ZSS line receives.
            z1 = ll;

            // The three ZSN calls share the code list and the 340 counterpart. They differ in
            // source and target accounts and in the two flags: true,false on the first call and
            // false,true on the last.
            ZSN("mw", "501xx", "01|02|03|04|05|06", 1, "501xx05", 2, "340", true, false);
            ZSN("mw", "500", "01|02|03|04|05|06", 1, "50005", 2, "340", false, false);
            ZSN("mw", "550", "01|02|03|04|05|06", 1, "55005", 2, "340", false, true);

            ZSS(1, "41105", 2, "490", z1);

        }

        
        public void A02()
        {

            //rozliczanie kont przychodowych

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K91");
            ZSINIT("opis", "Rozlicz.konta 550");
            ZSP("hw", "550", "", 1, "725", 2, "55099");
        }

        

        public void A03()
        {

            //przenoszenie kosztow
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K92");
            ZSINIT("opis", "Przen.kosztow");

            // This step uses ZSPRT with the sw mode, while the two following steps use ZSP with
            // hw.
            ZSPRT("sw", "501xx", "", 1, "711xx1", 2, "501xx99");

            ZSP("hw", "500", "", 1, "7131", 2, "50099");
            ZSP("hw", "550", "", 1, "725", 2, "55099");

        }

        public void A10()
        {

            //przeliczenie zmiennych z tabel za wyjątkiem agregatora

            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");

            // Calls the database function koszt.zamkniecie with an empty text and the year and
            // ledger placeholders.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();

            ProgressStop();

        }

        public void A88()
        {

            //przeliczenie saldo zbiorczego zniwelowane
            ProgressStart();

            // Calls modulf1.rmk with the posting period, ledger, calendar period, the fixed text
            // PK and a null bigint, each bound to its named placeholder.
            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)", 0);
            SqlAddParameter<short>("r", rok);
            SqlAddParameter<short>("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter<short>("mk", mcKal);
            SqlAddParameter<short>("rk", rokKal);
            SqlOpenDml();

            ProgressStop();


        }

        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);


            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // Cancel skips every deletion but still reaches the grid refresh at the end.
            if (x == "Cancel")
            {

            }
            else {
                if (IsEmpty(x))
                {

                    ProgressStart();

                    // An empty answer deletes all four symbols that A01, A02, A03 and A10 create.
                    ZSDELSD(aaa, "K90");
                    ZSDELSD(aaa, "K91");
                    ZSDELSD(aaa, "K92");
                    ZSDELSD(aaa, "KOS");
                    

                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);

                }
                else
                {

                    if ((!IsEmpty(x)) && (x != "Cancel"))
                    {

                        y = Trim(x);
                        // Wrapping the symbol in commas makes only whole entries match: K91
                        // becomes ,K91, and is found, while K9 becomes ,K9, and is rejected.
                        g = Contains(",KOS,K90,K91,K92,", "," + y + ",");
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

            }

            // Runs after every branch, including Cancel and a rejected symbol.
            GridRefreshForm("Księgowość", "KR01");
        }
        

        
        public override void Init()
        {

        }

        
    }
        
}
