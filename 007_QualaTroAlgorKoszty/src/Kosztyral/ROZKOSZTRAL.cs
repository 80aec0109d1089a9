/*
 * Generates cost-accounting documents for a period and supports deleting them and unblocking
 * posting. A00 refuses archived months, records the user id in aaa and the document date, then
 * runs the algorithm selected by r inside a progress indicator. A01 to A04 and A10 each set the
 * document context from aaa and the branch o, plus their own symbol (KO1 to KO4, KOS) and
 * description, before their entry calls. A40 deletes documents by those same symbols, and A88
 * calls a database function to unblock posting for the period.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyral
{
    public class ROZKOSZTRAL : ReportBase
    {

        //A00 - generac.dowodow kosztowych
        public void A00()
        {
            // Both the calendar pair (rokKal, mcKal) and the accounting pair (rok, mc) are
            // converted, but only the accounting pair _r, _m is passed to the archive check.
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);

            //żeby nie edytowac w archiwum
            TN = RMArchiw("F1", _r, _m);
            // When RMArchiw reports the month as archived, the method returns before aaa and the
            // document date are set, so nothing is generated.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
                return;
            }


            // A00 is the only method here that assigns aaa, and every other method that calls
            // ZSINIT(aaa) depends on it having been set first.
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
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty transportu 531");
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
            ZSP("sw", "550xx", "", 1, "55099", 2, "550xx");
            ZSNTABWSP2("02", "55099", "", 1, 3);
        }
        public void A03()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO3");
            ZSINIT("opis", "Koszty wspólne  509");
            ZSNTABWSP2("03", "509099", "", 1, 2);
        }
        public void A04()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO4");
            ZSINIT("opis", "Przeniesienie kosztów");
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
            SqlSetCommand(@" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();

            ProgressStop();
        }
        //Odblokowanie księgowania
        public void A88()
        {
            ProgressStart();
            // Binds r, m, k, rk and mk from rok, mc, ksiegi, rokKal and mcKal; the 'PK' literal
            // and the null bigint are fixed in the SQL text.
            SqlSetCommand(@" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
            SqlAddParameter("r", rok);
            SqlAddParameter("m", mc);
            SqlAddParameter("k", ksiegi);
            SqlAddParameter("mk", mcKal);
            SqlAddParameter("rk", rokKal);
            SqlOpenDml();
            ProgressStop();
        }


        //--------------------------------KOSZTY RK------------------------------------------//
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            // x is cleared first so the prompt opens blank, and a result equal to "Cancel" skips
            // all deletion.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (x != "Cancel")
            {
                if (IsEmpty(x))
                {
                    ProgressStart();
                    // An empty symbol deletes all five cost symbols this class produces: KO1, KO2,
                    // KO3, KO4 and KOS.
                    ZSDELSD(aaa, "KO1");
                    ZSDELSD(aaa, "KO2");
                    ZSDELSD(aaa, "KO3");
                    ZSDELSD(aaa, "KO4");
                    ZSDELSD(aaa, "KOS");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat");
                }
                else if (!IsEmpty(x) && x != "Cancel")
                {
                    y = Trim(x);
                    // Wrapping both the list and the trimmed input in commas forces a whole-symbol
                    // match: "KO1" becomes ",KO1," and is found, while "KO" becomes ",KO," and is
                    // rejected.
                    g = Contains(",KOS,KO1,KO2,KO3,KO4,", "," + y + ",");
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = "Dowody sd= " + y + " zostały skasowane";
                        ShowM(sm, "Komunikat");
                    }
                    else
                    {
                        ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                    }
                }
            }
            // Runs in every branch, including Cancel and a rejected symbol, so the grid is
            // refreshed after any deletion.
            GridRefreshForm("Księgowość", "KR01");
        }//SD40
        //----------------------------------------RK END-----------------------------------//

        public override void Init()
        {
        }


    }//class



}
