/*
 * Runs a month's cost settlement as a set of step methods that share fields on the report. A00
 * stops when RMArchiw reports the period as archived; otherwise it stores id_users_mc in aaa, sets
 * today's date as the document date, and runs RunAlgor between progress calls. A01 to A04 each
 * open a cost document under its own symbol, KO1 to KO4, passing aaa and o, then post account
 * lines through ZSP and ZSNTABWSP2. A10 and A88 call SQL functions. A40 deletes these documents by
 * symbol. The steps that pass aaa depend on A00 having set it first.
 */
using QualaTro.Algor;
//------------------------------
////    Algor wersja  -Koszty sqla4.0
////    1. Rozlicza doż-ci kosztowe
////    2. Wywołuje SQL-funkcję rozliczającą c-ty zakończone 
//------------------------------

namespace QualaTro.Algor.Koszty.Kosztyrau
{
    public class ROZKOSZTRAU : ReportBase
    {
        public void A00() //rozliczenie doż-czych kosztów
        {
            // Only _r and _m, taken from rok and mc, feed the archive check here; _rok and _mc
            // come from the calendar fields rokKal and mcKal.
            _rok = ToInt(rokKal); _mc = ToInt(mcKal); _r = ToInt(rok); _m = ToInt(mc);
            TN = RMArchiw("F1", _r, _m);
            // Returns before any date, progress or algorithm call, so nothing is posted for an
            // archived month.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0);
                return;
            }
            aaa = id_users_mc; d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            ProgressStart();
            RunAlgor(ToInt(r));
            ProgressStop();
        }

        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty transportu 531");
            // Six masked accounts, 53101xxx to 53106xxx, and the plain 53107 each go through ZSP
            // with 53100 as the fifth argument, and 53100 is then passed to ZSNTABWSP2 under code
            // 01.
            ZSP("hw", "53101xxx", "", 1, "53100", 2, "53101xxx");
            ZSP("hw", "53102xxx", "", 1, "53100", 2, "53102xxx");
            ZSP("hw", "53103xxx", "", 1, "53100", 2, "53103xxx");
            ZSP("hw", "53104xxx", "", 1, "53100", 2, "53104xxx");
            ZSP("hw", "53105xxx", "", 1, "53100", 2, "53105xxx");
            ZSP("hw", "53106xxx", "", 1, "53100", 2, "53106xxx");
            ZSP("hw", "53107", "", 1, "53100", 2, "53107");
            ZSNTABWSP2("01", "53100", "", 1, 3);



        }

        public void A02()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Koszty zarządu 550");
            // Uses "sw" where A01 uses "hw", with a single mask 550xx against 55099.
            ZSP("sw", "550xx", "", 1, "55099", 2, "550xx");
            ZSNTABWSP2("02", "55099", "", 1, 3);

        }

        public void A03()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO3");
            ZSINIT("opis", "Koszty wspólne  509");
            // Has no ZSP lines and passes 2 as the last argument where A01 and A02 pass 3.
            ZSNTABWSP2("03", "509099", "", 1, 2);
        }

        public void A04()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO4");
            ZSINIT("opis", "Przeniesienie kosztów");
            // The two 502xxx lines differ only in the third argument, 01 or 02, which selects
            // target 501xxx02 or 501xxx04.
            ZSP("sw", "502xxx", "01", 1, "501xxx02", 2, "502xxx01");
            ZSP("sw", "502xxx", "02", 1, "501xxx04", 2, "502xxx02");
            ZSP("sw", "509xxx", "", 1, "501xxx05", 2, "509xxx");
        }

        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); 
            ZSINIT("sdowo", "KOS");
            // Calls koszt.zamkniecie with an empty varchar first argument and the year and ledger
            // cast to int2.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();
            ProgressStop();
        }
   
          public void A88()
        {
            ProgressStart();
            // The five values are cast to smallint, while 'PK' and a null bigint are fixed
            // literals; r, m and k take rok, mc and ksiegi, and rk and mk take rokKal and mcKal.
            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
            SqlAddParameter("r", rok);
            SqlAddParameter("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter("mk", mcKal);
            SqlAddParameter("rk", rokKal);
            SqlOpenDml();
            ProgressStop();
        }

        public void A40() //Wycofanie wszyskich dowodów Ks
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";

            // A returned "Cancel" skips all deletion; an empty entry deletes all five cost
            // symbols.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (!(x == "Cancel"))
            {
                if (IsEmpty(x))
                {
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
                    if ((!IsEmpty(x)) && (x != "Cancel"))
                    {
                        y = Trim(x);
                        // Commas on both sides make only whole symbols match: "KO1" becomes
                        // ",KO1," and is found, while "K" becomes ",K," and is rejected.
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
                            ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                    }
                }
            }
            // Runs on every path, including cancel and a rejected symbol.
            GridRefreshForm("Księgowość", "KR01");
        }

        public override void Init()
        {
        }
    }
}
