
/*
 * Runs a month's cost settlement as separate steps against the database: A00 reads the period,
 * refuses to continue when RMArchiw reports that month as archived, then starts RunAlgor. The
 * other steps each call one database function for :rok and :mc, or post entries with ZSP. Each
 * step that rebuilds a document symbol (KO1 to KO5) first deletes that symbol's existing documents
 * with ZSDELSD, so it can be rerun without duplicates. All steps read the shared field aaa, which
 * only A00 sets, so A00 has to run before the others. A40 lets the user delete generated cost
 * documents by symbol.
 */
namespace QualaTro.Algor.Koszty.Kosztysmg
{
    public class ROZKOSZTSMG : ReportBase
    {
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The archive check uses _r and _m, taken from rok and mc, not the calendar pair _rok
            // and _mc.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                // The message says costs cannot be settled in an archived month; returning here
                // skips setting aaa and running RunAlgor.
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
                return;
            }

            // The later steps pass aaa to ZSINIT and ZSDELSD.
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            ProgressStart();
            RunAlgor(ToInt(r));
            ProgressStop();
        }
        public void A01()
        {
            ProgressStart();
            // The :rok and :mc placeholders are not bound here with SqlAddParameterT, unlike
            // _konto and _opis in the later steps.
            SqlSetCommand(" SELECT eden.smg_gzm_insert_update(null::bigint,:rok::smallint,:mc::smallint)");
            SqlOpenDml();
            ProgressStop();
        }
        public void A02()
        {
            ProgressStart();
            SqlSetCommand(" SELECT eden.smg_gzm_insert_update_bank(null::bigint,:rok::smallint,:mc::smallint)");
            SqlOpenDml();
            ProgressStop();
        }
        public void A03()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            // KO1 documents are deleted before the ZSP postings below, so rerunning this step does
            // not duplicate them.
            ZSDELSD(aaa, "KO1");

            ZSP("mm", "701xxx21", "..", 1, "501xxx21", 2, "856xxx1");
            ZSP("mm", "701xxx22", "..", 1, "501xxx22", 2, "856xxx2");

            ZSP("mm", "205xxxxxxxxx", "", 1, "205xxxxxxxxx", 2, "75003");
        }
        public void A04()
        {
            ZSINIT(aaa);
            ProgressStart();
            // Unlike the other steps, this one sets neither id_ks_oddzial nor sdowo before calling
            // the database function.
            SqlSetCommand("SELECT modulf1.smg_koszty_03('SW'::text, '242'::text,:rok::smallint,:mc::smallint)");
            SqlOpenDml();
            ProgressStop();
        }
        public void A05()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "K-ty zarz. 555");
            ProgressStart();
            // Besides its own KO2, this step also clears KO3 and KO4, which A06 and A07 rebuild.
            ZSDELSD(aaa, "KO2");
            ZSDELSD(aaa, "KO3");
            ZSDELSD(aaa, "KO4");
            // The last argument is false here; A07 calls the same function with true.
            SqlSetCommand("SELECT modulf1.smg_koszty_06('KO2'::text,:_konto::text,:_opis::text,:rok::smallint,:mc::smallint,false::boolean)");
            SqlAddParameterT("_konto", "555");
            SqlAddParameterT("_opis", "K-ty zarz. 555");
            SqlOpenDml();
            ProgressStop();
        }
        public void A06()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO3");
            ZSINIT("opis", "K-ty zarz. 555 GZM");
            ProgressStart();
            ZSDELSD(aaa, "KO3");
            SqlSetCommand("SELECT modulf1.smg_koszty_07('KO3'::text,:_konto::text,:_opis::text,:rok::smallint,:mc::smallint)");
            SqlAddParameterT("_konto", "5801");
            SqlAddParameterT("_opis", "K-ty zarz. 555 GZM");
            SqlOpenDml();
            ProgressStop();
        }
        public void A07()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO4");
            ZSINIT("opis", "K-ty zarz. 555 GZM");
            ProgressStart();
            ZSDELSD(aaa, "KO4");
            // Uses the same function as A05 on account 5802 with the flag set to true.
            SqlSetCommand("SELECT modulf1.smg_koszty_06('KO4'::text,:_konto::text,:_opis::text,:rok::smallint,:mc::smallint,true::boolean)");
            SqlAddParameterT("_konto", "5802");
            SqlAddParameterT("_opis", "K-ty zarz. 555 Inwestycje");
            SqlOpenDml();
            ProgressStop();
        }
        public void A08()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO5");
            ZSINIT("opis", "Rozliczenie kont 4");
            ProgressStart();
            ZSDELSD(aaa, "KO5");
            // KO5 is left out of A40's delete-all and of its list of symbols allowed for deletion.
            SqlSetCommand("SELECT modulf1.smg_koszty_09('KO5'::text,:_konto::text,:_opis::text,:rok::smallint,:mc::smallint,true::boolean)");
            SqlAddParameterT("_konto", "5802");
            SqlAddParameterT("_opis", "Rozliczenie kont 4");
            SqlOpenDml();
            ProgressStop();
        }
        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOZ");
            // Both arguments are cast to int2 here, while the other steps cast to smallint.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();
            ProgressStop();
        }
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            // The entered value is compared with "Cancel" to tell whether the dialog was
            // cancelled.
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // On cancel nothing is deleted, but the grid below is still refreshed.
            if (x != "Cancel")
            {
                if (IsEmpty(x))
                {
                    // An empty entry deletes KO1 to KO4 but not KO5.
                    ProgressStart();
                    ZSDELSD(aaa, "KO1");
                    ZSDELSD(aaa, "KO2");
                    ZSDELSD(aaa, "KO3");
                    ZSDELSD(aaa, "KO4");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat");
                }
                else
                {
                    if (!IsEmpty(x) && x != "Cancel")
                    {
                        y = Trim(x);
                        // Wrapping the trimmed entry in commas matches only a whole code: "KO2"
                        // becomes ",KO2," and is found, while "KO" or "KO5" is not.
                        g = Contains(",KO1,KO2,KO3,KO4,", "," + y + ",");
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
            }
            // Runs on every path, cancel included, so the grid shows the state after any deletion.
            GridRefreshForm("Księgowość", "KR01");
        }

        /// <summary>
        /// Left empty; this class sets nothing up at initialisation.
        /// </summary>
        public override void Init()
        {
        }
    }
}
