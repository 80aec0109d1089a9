/*
 * Fills kw_rk in kraty_matb for the period held in rok and mc. It does this only when the KK06B
 * toolbar shows that same period, RMArchiw reports it as not archived, and the confirmation from
 * ShowM returns 6.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyDekret
{
    public class KRATYROZLB : AlgorBase
    {
        public void A00()
        {
            bool flag = this.ToInt(this.GetToolStripValue("KK06B", "KK06B_rok")) != this.rok || this.ToInt(this.GetToolStripValue("KK06B", "KK06B_mc")) != this.mc;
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
                    // Any other answer ends A00 with no update and no message.
                    bool flag4 = this.k != 6;
                    if (!flag4)
                    {
                        // The result is rounded to two decimals. For example, kw_pm 200, kw_bm 0
                        // and wsp 15 give 30.00.
                        this.SqlSetCommand(" UPDATE kraty_matb SET kw_rk=round((kw_pm+kw_bm)*wsp/100,2) WHERE (rok,mc)=(:rok,:mc) ", 0);
                        this.SqlAddParameter<short>("rok", this.rok);
                        this.SqlAddParameter<short>("mc", this.mc);
                        this.SqlOpenDml();
                        // Refreshing after the UPDATE lets KK06B show the new kw_rk values.
                        this.GridRefresh("KK06B");
                        this.ShowM("Obliczenie zaawansowania zakończone.", "Komunikat", 0, 0);
                    }
                }
            }
        }
    }
}
