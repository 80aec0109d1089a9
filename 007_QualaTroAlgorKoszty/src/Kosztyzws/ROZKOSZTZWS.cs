/*
 * Runs a period-end cost settlement. A00 reads the calendar and booking year and month, and stops
 * with a message when the booking month is archived. Otherwise it seeds shared context with the
 * user value and the document date, then runs the algorithm between ProgressStart and
 * ProgressStop. A01 and A02 each reseed that context with the branch, a document type and a
 * description, then issue batches of account-mask postings. Settings such as pz, cpz, pb and cpb
 * are set before the postings they should affect and set back to 0 or "--" afterwards.
 */
namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : ReportBase
    {
        private object cc3;

        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The archive check uses the booking year and month (rok, mc), not the calendar ones;
            // when TN is true nothing is seeded or run.
            TN = RMArchiw("F1", _r, _m);
            if (TN) { ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość", 0); return; }
            // aaa is kept in a field because A01 and A02 pass it to ZSINIT again at their start.
            aaa = id_users_mc; d_ksi = Data();
            ZSINIT(aaa);
            ZSINIT("d_dowodu", d_ksi);
            ProgressStart();
            RunAlgor(ToInt(r));
            ProgressStop();
        }

        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "87");
            ZSINIT("opis", "Rozliczenie odchyleń 3201");
            ll = ZSO("hw", "3201");
            x1 = ZSO("mw", "535.......", "10"); ZSINIT("pz", 9); ZSINIT("cpz", "3.");
            x2 = ZSO("mw", "501.......", "11"); ZSINIT("pz", 0); ZSINIT("cpz", "--");
            x3 = ZSO("mw", "765.", "1");
            lm = x1 + x2 + x3;
            wsp = ZSWSP(ll, lm);
            k1 = ZSO("mw", "765.5");
            ZSN("mw", "765x", "1", 1, "765x5", 2, "3201", true, false);
            // The same pz and cpz values are set just before the 501 posting and reset right after
            // it, so only that ZSN call runs with them.
            k2 = ZSO("mw", "765.5"); ZSINIT("pz", 9); ZSINIT("cpz", "3."); ZSN("mw", "501xxxxxxx", "11", 1, "501xxxxxxx14", 2, "3201", false, false); ZSINIT("pz", 0); ZSINIT("cpz", "--");
            ZSN("mw", "535xxxxxxx", "10", 1, "535xxxxxxx11", 2, "3201", false, true);
            // k1 and k2 read the same mask before and after the 765 posting, so z1 is ll less the
            // change that posting made; e.g. ll=100, k1=20, k2=50 gives z1=70.
            z1 = ll - (k2 - k1);
            ZSS(1, "4114", 2, "490", z1);

            // The storno postings keep the context set above, and only the description changes.
            ZSINIT("opis", "Storno robót w toku");
            ZSP("nw", "719xxx", "4", 3, "719xxx4", 4, "536xxx99");
            ZSP("nw", "711xxxxxxx", "4", 3, "711xxxxxxx4", 4, "501xxxxxxx90");
            ZSP("nw", "580xxxxxxx", "4", 3, "580xxxxxxx4", 4, "535xxxxxxx99");
        }

        public void A02()
        {
            ZSINIT(aaa);

            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "88");
            ZSINIT("opis", "Remonty");

            // Each pb/cpb pair applies to the ZSP calls that follow it, until pb or cpb is set
            // again.
            ZSINIT("pb", 5); ZSINIT("cpb", "(1.|2.)");
            ZSP("mw", "538xxxx", "", 1, "531xxxx06", 2, "538xxxx009");

            ZSINIT("pb", 4); ZSINIT("cpb", "(1.|2.|3.|5.|8.)");
            ZSP("mw", "538x309", "", 1, "521x50", 2, "538x309009");

            // ss is text cut from rok and spliced into the target masks of the next five postings,
            // so those targets depend on the booking year.
            var ss = ToString(Substring(ToString(rok), 3, 1));
            // Only pb is set to 0 here, and cpb keeps the value it was last given.
            ZSINIT("pb", 0);
            ZSP("mw", "5386411...", "", 1, "5356" + ss + "0000085", 2, "5386411009");
            ZSP("mw", "5387411...", "", 1, "5357" + ss + "0000085", 2, "5387411009");
            ZSP("mw", "5386309...", "", 1, "5356" + ss + "0000085", 2, "5386309009");
            ZSP("mw", "53873xxxxx", "", 1, "5357" + ss + "0000085", 2, "53873xx009");
            ZSP("mw", "53843xxxxx", "", 1, "5351" + ss + "0000085", 2, "53843xx009");

            ZSP("mw", "5381310", "", 1, "551311", 2, "5381310009");

            ZSINIT("pb", 4); ZSINIT("cpb", "(2.|3.|4.|5.)");
            ZSP("mw", "538x41x", "", 1, "521x50", 2, "538x41x009");

            ZSINIT("pb", 0); ZSINIT("cpb", "--");
            ZSP("mw", "538141x", "", 1, "539311", 2, "538141x009");

            ZSINIT("pb", 4); ZSINIT("cpb", "(2.|3.|4.|5.)");
            ZSP("mw", "538x310", "", 1, "551511", 2, "538x310109");

            ZSINIT("pb", 0); ZSINIT("cpb", "--");
            ZSP("mw", "53815001", "", 1, "54071464", 2, "5381500109");
        }
    }
}
