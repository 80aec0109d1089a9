/*
 * A00 asks RMArchiw whether the chosen month is archived; if it is not, it sets aaa from
 * id_users_mc and "d_dowodu" from Data before calling RunAlgor, and the A methods in the other
 * part read aaa.
 */
namespace QualaTro.Algor.Koszty.Kosztymep
{
    public partial class ROZKOSZTMEP : ReportBase
    {
        public void A00()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP._rok = ROZKOSZTMEP.ToInt(rokKal);
                ROZKOSZTMEP._mc = ROZKOSZTMEP.ToInt(mcKal);
                ROZKOSZTMEP._r = ROZKOSZTMEP.ToInt(rok);
                ROZKOSZTMEP._m = ROZKOSZTMEP.ToInt(mc);
                // When TN is true only the message appears, so neither ZSINIT nor RunAlgor runs
                // for an archived month.
                TN = ROZKOSZTMEP.RMArchiw("F1", ROZKOSZTMEP._r, ROZKOSZTMEP._m);
                if (TN)
                {
                    ROZKOSZTMEP.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                }
                else
                {
                    ROZKOSZTMEP.aaa = id_users_mc;
                    d_ksi = ROZKOSZTMEP.Data();
                    ROZKOSZTMEP.ZSINIT("d_dowodu", d_ksi);
                    ROZKOSZTMEP.RunAlgor(ROZKOSZTMEP.ToInt(r));
                }
            }
        }

        public override void Init()
        {
        }
    }
}
