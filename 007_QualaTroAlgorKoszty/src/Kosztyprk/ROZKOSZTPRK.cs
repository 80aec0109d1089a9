
namespace QualaTro.Algor.Koszty.Kosztyprk
{
    public partial class ROZKOSZTPRK : ReportBase
    {
        private dynamic T52;
        public void A00()
        {
            // Calendar year and month are kept apart from the settlement year and month; only the
            // latter decide the archive check.
            this._rok = ToInt(rokKal);
            this._mc = ToInt(mcKal);
            this._r = ToInt(rok);
            this._m = ToInt(mc);
            TN = RMArchiw("F1", _r, _m);
            // A true result from RMArchiw means the month is archived; settlement stops here with
            // a message and nothing is recorded or started.
            if ((TN))
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));
        }

        public void A40()
        {

            ZSINIT(aaa);

            ZSINIT("id_ks_oddzial", o);

            // All nine cost sets, KO1 to KO9, are cleared before being rebuilt, so stale entries
            // never mix with new ones.
            ZSDELSD(aaa, "KO1");

            ZSDELSD(aaa, "KO2");

            ZSDELSD(aaa, "KO3");

            ZSDELSD(aaa, "KO4");

            ZSDELSD(aaa, "KO5");

            ZSDELSD(aaa, "KO6");

            ZSDELSD(aaa, "KO7");

            ZSDELSD(aaa, "KO8");

            ZSDELSD(aaa, "KO9");

            x = 4;
        }
    }
}
