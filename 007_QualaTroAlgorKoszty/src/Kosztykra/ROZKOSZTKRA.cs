using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztykra
{
    public partial class ROZKOSZTKRA : ReportBase
    {
        private object p601;
        private object p602;
        private object p611;
        private object p612;
        private object p701;
        private object p702;
        private object p711;
        private object p712;
        private object p721;
        private object p722;
        private object R_MAT;
        private object s601;
        private object s602;
        private object s611;
        private object s612;
        private object s701;
        private object s702;
        private object s711;
        private object s712;
        private object s721;
        private object s722;

        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The archive check uses rok and mc, not rokKal and mcKal.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {

                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0, 2);
                return;
            }
            aaa = id_users_mc;


            // Variant 40 skips the prompt and runs without setting d_dowodu here.
            if (ToInt(r) != 40)
            {
                // The default date comes from the database server's clock, not the client's.
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery(17);
                TNow = (object[])ReadSelect(17);
                d_ksi = TNow[0];
                d_ksi = MyInputBox("DateTimePicker", "Podaj datę dowodu", ToString(d_ksi), "");
                // Cancelling or clearing the date stops here, so no settlement runs and d_dowodu
                // stays unset.
                if (d_ksi == "Cancel" || IsEmpty(d_ksi))
                {
                    return;
                }

                ZSINIT("d_dowodu", d_ksi);
            }
            RunAlgor(ToInt(r));

        }




    }
}
