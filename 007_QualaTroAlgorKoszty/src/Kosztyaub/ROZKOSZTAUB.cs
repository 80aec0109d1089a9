/*
 * Settles costs for a bookkeeping period by calling functions in the database schema koszt. A00
 * reads the period fields and stops with a message when RMArchiw reports the month as archived.
 * Otherwise it stores the user context in aaa and the document date, then passes control to
 * RunAlgor with the step number from r. A08, A10, A11 and A12 each set a context and run one SQL
 * function, and A40 deletes cost documents by symbol. Only A00 assigns aaa, which the other steps
 * pass to ZSINIT, so they rely on A00 having run first.
 */
namespace QualaTro.Algor.Koszty.Kosztyaub
{
    public class ROZKOSZTAUB : ReportBase
    {
        /// <summary>
        /// Calendar month and year, kept apart from the settlement period in _rok and _mc; both A00
        /// and A08 refill them from the form fields.
        /// </summary>
        private object _mcKal;
        private object _rokKal;
        public void A00()
        {
            _rokKal = ToInt(rokKal);
            _mcKal = ToInt(mcKal);
            _rok = ToInt(rok);
            _mc = ToInt(mc);
            _ksiegi = ToInt(ksiegi);
            // The archive check uses the settlement period, not the calendar one, and an archived
            // month returns before aaa and d_ksi are assigned.
            TN = RMArchiw("F1", _rok, _mc);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));
        }
        public void A08()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            // The fields are read again rather than reused from A00, so the query gets their
            // current values.
            _rokKal = ToInt(rokKal);
            _mcKal = ToInt(mcKal);
            _rok = ToInt(rok);
            _mc = ToInt(mc);
            _ksiegi = ToInt(ksiegi);
            // Each named parameter is cast to smallint in SQL, and the last argument is always an
            // empty text.
            SqlSetCommand("select koszt.koszty_rozl_welbelor(:_rok_Obl::smallint, :_mc_Obl::smallint, :_ksiegi::smallint, :_rok_Kal::smallint, :_mc_Kal::smallint, ''::text) ", 0);
            SqlAddParameter("_rok_Obl", _rok);
            SqlAddParameter("_mc_Obl", _mc);
            SqlAddParameter("_ksiegi", _ksiegi);
            SqlAddParameter("_rok_Kal", _rokKal);
            SqlAddParameter("_mc_Kal", _mcKal);
            SqlOpenDml();
            ProgressStop();
        }
        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            // The symbol set here is KOS; A11 runs a different closing function with KOZ instead.
            ZSINIT("sdowo", "KOS");
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }
        public void A11()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOZ");
            SqlSetCommand(" SELECT koszt.zamkniecie_welbelor(:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }
        public void A12()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            SqlSetCommand(" SELECT koszt.usuniecie9_welbelor(:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
        }
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            // The code treats the returned text "Cancel" as the dialog being dismissed, and in
            // that case does nothing.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            if (x != "Cancel")
            {
                if (IsEmpty(x))
                {
                    ProgressStart();
                    // An empty symbol deletes every document under the cost symbol "KOS".
                    ZSDELSD(aaa, "KOS");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else if (!IsEmpty(x) && x != "Cancel")
                {
                    // Wrapping both sides in commas prevents partial matches: " KOZ " trims to
                    // "KOZ" and ",KOZ," is found, while "KO" gives ",KO," and is refused.
                    y = Trim(x);
                    // Only symbols found in the list "KOS,KOZ" may be deleted; any other input is
                    // refused with a message.
                    g = Contains(",KOS,KOZ,", "," + y + ",");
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
                        ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                    }
                }
            }
        }
        public override void Init()
        {
        }
    }
}
