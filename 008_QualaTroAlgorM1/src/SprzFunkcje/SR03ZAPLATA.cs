/*
 * Records a payment to the cash desk for the current sales record after several guards. It
 * proceeds only when RecCount is positive and RMArchiw2 reports that the rok/mc month is not
 * archived for M1. It then reads the id and id_ks_kasa_poz fields, and a positive second value
 * means the payment already exists. After confirmation, mg.mg_velsavik_zaplata runs with the id,
 * and its first returned value picks the outcome. Zero refreshes the SR03 grid, its counters and
 * the KR04 and KR04RAP grids in the Kasa and Księgowość forms, while other codes only show
 * messages.
 */
using System.Windows.Forms;
using System.Drawing;
using Brush = System.Drawing.Brush;
using Font = System.Drawing.Font;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class SR03ZAPLATA : AlgorBase
    {
        public void A00()
        {
            r = rok;
            m = mc;
            rk = rokKal;
            mk = mcKal;
            // When RecCount returns zero or less the method ends silently, with no message.
            il = RecCount();
            if (il > 0)
            {
                ar = RMArchiw2("M1", r, m);
                if (ar)
                {
                    ShowM("W miesiącu archiwalnym nie można dopisywać", "Sprzedaż", 0, 2);
                }
                else
                {
                    // TGr[0] is the id sent to the database function and to GridRefresh, and
                    // TGr[1] blocks a second payment when above zero.
                    TGr = ReadField2(new string[] { "id", "id_ks_kasa_poz" });
                    if (TGr[1] > 0)
                    {
                        ShowM("Zapłata już była wykonana!", "Sprzedaż", 0, 3);
                    }
                    else
                    {
                        x = ShowM("Czy wykonać zapłatę do kasy ?", "Sprzedaż", 4, 1);
                        // Only a result of 6 from the prompt goes on, and any other answer ends
                        // the method without touching the database.
                        if (x == 6)
                        {
                            SqlSetCommand(" SELECT mg.mg_velsavik_zaplata(:idd) ", 0);
                            SqlAddParameter("idd", TGr[0]);
                            SqlOpenQuery(0, null);
                            TW = ReadSelect(0);
                            if (TW[0] == 0)
                            {
                                GridRefresh("SR03", TGr[0]);
                                RefreshCounters("SR03");
                                ShowM("Zapłata została wykonana", "Sprzedaż", 0, 0);
                                // A new payment affects both forms, so all four KR04 and KR04RAP
                                // grids are refreshed.
                                GridRefreshForm("Kasa", "KR04");
                                GridRefreshForm("Kasa", "KR04RAP");
                                GridRefreshForm("Księgowość", "KR04");
                                GridRefreshForm("Księgowość", "KR04RAP");
                            }
                            else if (TW[0] == 1)
                            {
                                ShowM("Brak przypisanej kasy do użytkownika!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 2)
                            {
                                ShowM("Dla wartości równej zero nie można wykonać zapłaty do kasy!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 3)
                            {
                                ShowM("W tym rejestrze zapłata nie może nastąpić!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 8)
                            {
                                ShowM("Zapłata nie nastąpiła! - Data dokumentu niezgodna z miesiącem sprzedaży", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 9)
                            {
                                ShowM("Zapłata nie może nastąpić! - Zablokowany raport kasowy", "Sprzedaż", 0, 3);
                            }
                            else
                            {
                                // Any other code, such as 4 to 7 or a negative value, gets a
                                // generic failure message.
                                ShowM("Zapłata nie nastąpiła!", "Sprzedaż", 0, 3);
                            }
                        }
                    }
                }
            }
        }
    }
}
