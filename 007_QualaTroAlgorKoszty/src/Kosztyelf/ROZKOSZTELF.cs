/*
 * Drives cost settlement for a chosen year and month. A00 reads the calendar and working periods,
 * refuses archived months, asks for a document date unless algorithm 40 is chosen, then runs the
 * selected algorithm. The other methods reuse fields such as aaa, which only A00 assigns, so they
 * depend on it having run first. A01 posts two KOS cost documents, A10 and A88 call database
 * procedures, and A40 deletes KOS documents after a prompt.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.Koszty.Kosztyelf
{
    public class ROZKOSZTELF: ReportBase
    {
        public void A00()
        {
            this._rok = ToInt(rokKal);
            this._mc = ToInt(mcKal);
            this._r = ToInt(rok);
            this._m = ToInt(mc);

            // Stops before any posting when RMArchiw reports the period as archived for "F1".
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
                return;
            }

            aaa = id_users_mc;
            if (ToInt(r) != 40)
            {
                // The suggested date comes from the database server's now()::date, not the client
                // clock. A Cancel or empty answer returns without running the algorithm.
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery((int)enumDataSet.EDataSetIns.Lp18);
                TNow = (object[])ReadSelect((int)enumDataSet.EDataSetIns.Lp18);

                d_ksi = TNow[0];
                d_ksi = MyInputBox("DateTimePicker", "Podaj datę dowodu", ToString(d_ksi), "");
                if (d_ksi == "Cancel" || IsEmpty(d_ksi)) return;
                ZSINIT("d_dowodu", d_ksi);
            }
            RunAlgor(ToInt(r));
        }
        public void A01()
        {
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            ZSINIT("opis", "Koszty operacyjne");
            // Each ZSP call picks up the opis set just before it, so the order of the ZSINIT and
            // ZSP pairs decides which description each posting gets.
            ZSP("sw", "501", "", 1, "711", 2, "501");
            ZSINIT("opis", "Koszty ogólnozakładowe");
            ZSP("sw", "550", "", 1, "725", 2, "550");
        }

        public void A10()
        {
            ProgressStart();
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOS");
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();
            ProgressStop();
        }

        public void A88()
        {
            ProgressStart();
            // Parameters are bound by name, so adding rk after mk does not matter.
            SqlSetCommand(" select modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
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
            ZSINIT("aaa", aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox",
      "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");

            if (x != "Cancel")
            {
                if (IsEmpty(x))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "KOS");
                    ProgressStop();
                    ShowM("Wszystkie dowody kosztowe zostały skasowane", "Komunikat");
                }
                else if (x != "Cancel")
                {
                    y = Trim(x);
                    // Wrapping the symbol in commas makes the match whole-symbol, so a fragment
                    // like KO is refused.
                    g = Contains(",KOS,", "," + y + ",");
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = "Dowody sd= " + y + " zostały skasowane";
                        ShowM(sm, "Komunikat");
                    }
                    else ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość");
                }
            }
            // The grid is refreshed on every path, including Cancel.
            GridRefreshForm("Księgowość", "KR01");
        }

        public override void Init() { }
    }
}
