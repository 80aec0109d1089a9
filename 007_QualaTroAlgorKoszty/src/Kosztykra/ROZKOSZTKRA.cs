/*
 * Starts a cost-settlement run: it converts the year and month inputs to integers, stops on an
 * archived month and, unless r is 40, asks for a document date and stores it under d_dowodu before
 * passing r to RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztykra
{
    public partial class ROZKOSZTKRA : ReportBase
    {
        private dynamic p601;
        private dynamic p602;
        private dynamic p611;
        private dynamic p612;
        private dynamic p701;
        private dynamic p702;
        private dynamic p711;
        private dynamic p712;
        private dynamic p721;
        private dynamic p722;
        private dynamic R_MAT;
        private dynamic s601;
        private dynamic s602;
        private dynamic s611;
        private dynamic s612;
        private dynamic s701;
        private dynamic s702;
        private dynamic s711;
        private dynamic s712;
        private dynamic s721;
        private dynamic s722;

        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The archive check uses _r and _m, not the calendar values _rok and _mc.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {

                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0, 2);
                return;
            }
            aaa = id_users_mc;


            if (ToInt(r) != 40)
            {
                // The picker's default is the database server's current date, not the client
                // clock.
                SqlSetCommand(" SELECT now()::date ");
                SqlOpenQuery(17);
                TNow = (object[])ReadSelect(17);
                d_ksi = TNow[0];
                d_ksi = MyInputBox("DateTimePicker", "Podaj datę dowodu", ToString(d_ksi), "");
                // Cancelling or clearing the date returns before ZSINIT, so RunAlgor never runs in
                // this branch without d_dowodu set.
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
