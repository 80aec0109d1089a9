/*
 * Runs cost-settlement steps for an accounting period. A00 reads the period, refuses archived
 * months, sets the document date and passes the step number from r to RunAlgor. A01 to A04 build
 * the KO1 to KO4 cost documents, A10 and A88 call database routines, and A40 deletes cost
 * documents by symbol. A01 to A04, A10 and A40 pass aaa, assigned in A00, to ZSINIT or ZSDELSD, so
 * they rely on A00 having set it in the same instance.
 */
using System;

namespace QualaTro.Algor.Koszty.Kosztyrab
{
    public class ROZKOSZTRAB : ReportBase
    {
        public void A00()
        {
            // _rok and _mc come from rokKal and mcKal, while _r and _m come from rok and mc; only
            // the latter pair is checked by RMArchiw.
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            TN = RMArchiw("F1", _r, _m);
            // For an archived period the method returns after the message, so aaa and the document
            // date stay unset and no step runs.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
                return;
            }

            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            // RunAlgor runs between ProgressStart and ProgressStop, with its step number converted
            // from r.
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
            // Every ZSP call here shares the 53100 argument and differs only in its 5310n pattern;
            // ZSNTABWSP2 then works from 53100 under code 01.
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
            // The first two calls differ only in the third argument, 01 versus 02, which pairs
            // each with a different 501 and 502 pattern.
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
            // The empty string is passed as the first argument of koszt.zamkniecie.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();
            ProgressStop();
        }

        public void A88()
        {
            ProgressStart();
            // Parameters are bound by name, so the order of SqlAddParameter calls need not follow
            // the SQL; mk is added before rk, though rk comes first in the command.
            SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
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
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (x != "Cancel")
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
                    if (!("Cancel".Equals(x)))
                    {
                        y = Trim(x);
                        // Wrapping both sides in commas matches only whole symbols: KO2 becomes
                        // ,KO2, and matches, while KO becomes ,KO, and does not.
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
            // The grid is refreshed on every path, including Cancel and refused symbols.
            GridRefreshForm("Księgowość", "KR01");
        }

        public override void Init()
        {
        }
    }
}
