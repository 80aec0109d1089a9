/*
 * Handles cost documents as a report built on ReportBase. A00 refuses to run when RMArchiw reports
 * the chosen month as archived; otherwise it stores id_users_mc in the field aaa, sets the
 * document date and runs the selected algorithm. A01, A10 and A40 pass aaa to ZSINIT, so they rely
 * on A00 having set it first. A01 and A10 prepare the K01 and KOS documents, and A40 deletes them
 * by symbol after asking the user.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztydmo
{
    public class ROZKOSZTDMO : QualaTro.Algor.ReportBase
    {
        public override void Init() { }
        //rozliczanie dowodów kosztowych
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // A true result stops settlement before any progress display or algorithm run starts.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            ProgressStart();
            // ToInt(r) selects the algorithm; ProgressStop is reached only if RunAlgor returns
            // normally.
            RunAlgor(ToInt(r));
            ProgressStop();
        }

        //przeniesienie dowodów zakończenie roku K-ty Bilansowe
        public void A01() 
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K01");
            ZSINIT("opis", "Przeniesie k-tów bezp.");
            // The four ZSP calls differ in the first argument ("hw" on the last), the pattern, the
            // account passed after 1, and the last argument, which for the 550 row is "55099"
            // rather than the pattern.
            ZSP("sw", "501xx", "", 1, "711", 2, "501xx");
            ZSP("sw", "502xx", "", 1, "712", 2, "502xx");
            ZSP("sw", "503xx", "", 1, "713", 2, "503xx");
            ZSP("hw", "550xx", "", 1, "714", 2, "55099");
        }

        //utworzenie dowodu KOS
        public void A10() 
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            // The :rok and :ksiegi placeholders are cast to int2 in SQL, and an empty varchar is
            // passed first.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }

        //*skasuj dowody kosztowe zlecone zmian id_ks_r, yyyy, id_ks_oddzial
        public void A40() 
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // Input of exactly "Cancel" skips all deletion, but the grid is still refreshed at the
            // end.
            if (!(x == "Cancel"))
            {
                if (IsEmpty(x))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "K01");
                    ZSDELSD(aaa, "KOS");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else if ((!(IsEmpty(x)) && (x != "Cancel")))
                {
                    y = Trim(x);
                    // The symbol is accepted only when it is exactly "KOS" or "K01".
                    g = (y == "KOS" || y == "K01");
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
            // Runs on every path, including cancel and a rejected symbol.
            GridRefreshForm("Księgowość", "KR01");
        }

    }
}
