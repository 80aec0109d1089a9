/*
 * Month-end cost settlement for the books. Each public method is one step that posts through
 * ReportBase helpers or calls a database function, showing progress while it runs. A00 converts
 * the period fields to integers and stops with a message if RMArchiw reports the month archived.
 * Otherwise it stores id_users_mc in aaa, sets the document date and runs the algorithm selected
 * by r. A01, A02, A10 and A40 start from aaa, so they depend on the value A00 stores.
 */
using System;

namespace QualaTro.Algor.Koszty.Kosztyrko
{
    public class ROZKOSZTRKO : ReportBase
    {
        ///Rozliczenie kosztów
        public void A00()
        {
            _rok =  ToInt(rokKal);
            _mc =  ToInt(mcKal);
            _r =  ToInt(rok);
            _m =  ToInt(mc);
            // The check uses the accounting year and month (_r, _m), not the calendar pair.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość");
            }
            else
            {
                aaa = id_users_mc;
                
                d_ksi = Data();
                
                // Every document posted by the algorithm steps that follow gets this same date.
                ZSINIT("d_dowodu", d_ksi);
                
                ProgressStart();
                RunAlgor(ToInt(r));
                ProgressStop();
            }
        }
        ///Rozliczenie kosztów zaplecza
        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Rozliczenie kosztów zaplecza");
            // Counting 100 to 199 and taking two characters of the number's text gives a
            // fixed-width suffix for the "503" accounts.
            for (int nr = (100); nr <= (199); nr = nr + (1))
            {
                sam = Substring(ToString(nr), 1, 2);
                ll = ZSO("mw", "503" + sam, "..");
                // Accounts with a zero balance are skipped, so no ratio is computed and nothing is
                // posted for them.
                if (ll != 0.0m)
                {
                    lm = ZSO("mw", "501...", "..");
                    wsp = ZSWSP(ll, lm);
                    ZSN("mw", "501xxx", "..", 1, "501xxx53", 2, "503" + sam + "99", true, true);
                }
            }
            ///Rozliczenie kosztów ogólne budów
            ZSINIT("opis", "Rozliczenie kosztów ogólne budów");
            ll = ZSO("mw", "509", "..");
            lm = ZSO("mw", "501...", "..");
            wsp = ZSWSP(ll, lm);
            ZSN("mw", "501xxx", "..", 1, "501xxx59", 2, "50999", true, true);
        }//koniec A01
        public void A02()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Przeniesienie kosztów");

            ZSP("sw", "502", "..", 1, "735", 2, "50299");
            ZSP("sw", "550", "..", 1, "725", 2, "55099");

            ZSPRT("sw", "501xxx", "..", 1, "711xxx1", 2, "501xxx99");
        }//koniec A02
        ///Zamknięcie ksiąg
        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            // The first argument is passed as an empty varchar literal.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)",0);
            SqlOpenDml();
            ProgressStop();
        }
        ///Narzuty końca miesiąca
        public void A88()
        {
            ProgressStart();
            // The placeholder names match the SqlAddParameter calls below. r and m carry the
            // accounting period, and rk and mk carry the calendar one.
            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)",0);
            SqlAddParameter<Int16>("r", rok);
            SqlAddParameter<Int16>("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter<Int16>("mk", mcKal);
            SqlAddParameter<Int16>("rk", rokKal);
            SqlOpenDml();
            ProgressStop();
        }//koniec A88
        /// Kasowanie wszystkich dowodów kosztowych
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            // Clearing x first makes the input box open empty.
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // The helper returns "Cancel" when the user cancels, and then nothing is deleted.
            if (!(x == "Cancel"))
            {
                if (IsEmpty(x))
                {
                    // Empty input deletes all five cost symbols that the single-symbol branch
                    // accepts.
                    ProgressStart();
                    ZSDELSD(aaa, "KO1");
                    ZSDELSD(aaa, "KO2");
                    ZSDELSD(aaa, "KO3");
                    ZSDELSD(aaa, "KO4");
                    ZSDELSD(aaa, "KOS");
                    
                    ProgressStop();
                   
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else
                {
                    if (!IsEmpty(x) && x != "Cancel")
                    {
                        y = Trim(x);
                        // Wrapping y in commas matches only a whole symbol. "KO1" finds ",KO1,",
                        // but "KO" does not match.
                        g = Contains(",KOS,KO1,KO2,KO3,KO4,", "," + y + ",");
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
            // The grid refreshes on every path, including cancel and refusal.
            GridRefreshForm("Księgowość", "KR01");
        }
        public override void Init()
        {
        }
    }
}
