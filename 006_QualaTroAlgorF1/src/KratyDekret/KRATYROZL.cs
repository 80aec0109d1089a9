/*
 * Recomputes the kw_rk column of kraty_mat for the period held in rok and mc, after the user
 * confirms. A00 passes three checks in order: the KK06 toolbar period must equal rok/mc, RMArchiw
 * must not report the period as archived, and ShowM must return 6. Only then does the UPDATE run
 * and the KK06 grid refresh.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyDekret
{
    public class KRATYROZL : AlgorBase
    {
        public void A00()
        {
            // Year and month must both match, and a difference in either one blocks the run.
            bool flag = this.ToInt(this.GetToolStripValue("KK06", "KK06_rok")) != this.rok || this.ToInt(this.GetToolStripValue("KK06", "KK06_mc")) != this.mc;
            if (flag)
            {
                this.ShowM("Tylko dla zgodnego z makietą m-ca można uruchamiać tę funkcję !!", "Komunikat", 0, 2);
            }
            else
            {
                this.TN = this.RMArchiw("F1", (int)this.rok, (int)this.mc);
                bool flag2 = this.TN;
                if (flag2)
                {
                    this.ShowM("Rok archiwalny - uruchomić funkcji nie można !!", "Komunikat", 0, 2);
                }
                else
                {
                    this.k = this.ShowM("Czy chcesz obliczyć zaawansowanie ?", "Tabela % zaawansowania", 4, 1);
                    bool flag4 = this.k != 6;
                    if (!flag4)
                    {
                        // kw_rk becomes wsp percent of kw_pm plus kw_bm, rounded to two decimals.
                        // For example, kw_pm 100, kw_bm 50 and wsp 20 give 150*20/100 = 30.00.
                        // Rows outside rok/mc are left unchanged.
                        this.SqlSetCommand(" UPDATE kraty_mat SET kw_rk=round((kw_pm+kw_bm)*wsp/100,2) WHERE (rok,mc)=(:rok,:mc) ", 0);
                        this.SqlAddParameter<short>("rok", this.rok);
                        this.SqlAddParameter<short>("mc", this.mc);
                        this.SqlOpenDml();
                        this.GridRefresh("KK06");
                        this.ShowM("Obliczenie zaawansowania zakończone.", "Komunikat", 0, 0);
                    }
                }
            }
        }
    }
}
