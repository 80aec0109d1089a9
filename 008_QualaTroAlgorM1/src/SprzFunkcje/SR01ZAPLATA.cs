/*
 * Runs a cash payment for a sale. It first checks that records exist and that the month is not
 * archived, then asks for confirmation. It then calls the database function mg.mg_fas_zaplata with
 * ids read from the SR01, NN01 and OCR05 panels. The status code it returns leads either to a
 * refresh of the sales and cash views or to a message. The work happens in A00, which reads the
 * period and record count from fields inherited from AlgorBase.
 */
using QualaTro.Algor;
using Microsoft.CSharp;


namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class SR01ZAPLATA : AlgorBase
    {
        public void A00()
        {
            // The values set in r and m here are the year and month that RMArchiw2 checks below.
            r = rok;
            m = mc;
            rk = rokKal;
            mk = mcKal;
            il = RecCount();

            // With no records the method ends silently, with no message.
            if (il > 0)
            {
                // If month m of year r is archived for M1, nothing is paid and only a message is
                // shown.
                ar = RMArchiw2("M1", r, m);
                if (ar)
                {
                    ShowM("W miesiącu archiwalnym nie można dopisywać", "Sprzedaż", 0, 2);
                }
                else
                {
                    x = ShowM("Czy wykonać zapłatę do kasy ?", "Sprzedaż", 4, 1);
                    // Any answer other than 6 ends the method without changes.
                    if (x == 6)//Tak
                    {
                        // Each ReadFieldPanel call gives an array whose first element is used as
                        // the id. SR01 gives its id column, while NN01 and OCR05 give their
                        // id_mg_sprzedaz column.
                        TGr = ReadFieldPanel("SR01", "id");
                        TGr1 = ReadFieldPanel("NN01", "id_mg_sprzedaz");
                        TGr2 = ReadFieldPanel("OCR05", "id_mg_sprzedaz");

                        SqlSetCommand(" SELECT mg.mg_fas_zaplata(:idd) ");
                        // The idd parameter is added once for each panel whose id is not empty, in
                        // the order SR01, NN01, OCR05.
                        if (!IsEmpty(TGr[0]))
                        {
                            SqlAddParameter("idd", TGr[0]);
                        }
                        if (!IsEmpty(TGr1[0]))
                        {
                            SqlAddParameter("idd", TGr1[0]);
                        }
                        if (!IsEmpty(TGr2[0]))
                        {
                            SqlAddParameter("idd", TGr2[0]);
                        }

                        SqlOpenQuery();
                        // The first element of the returned row is a status code. 0 means success,
                        // 1 to 10 map to the messages below, and anything else goes to a general
                        // error.
                        TW = ReadSelect();
                        if (TW[0] == 0)
                        {
                            // Only the SR01 grid is refreshed by row id, and only when SR01
                            // supplied one. The counters are refreshed for SR01 and NN01 either
                            // way.
                            if (!IsEmpty(TGr[0]))
                            {
                                GridRefresh("SR01", TGr[0]);
                            }
                            RefreshCounters("SR01");
                            RefreshCounters("NN01");
                            ShowM("Zapłata została wykonana", "Sprzedaż", 0, 0);
                            // The grids KR04 and KR04RAP are refreshed on both the Kasa and
                            // Księgowość forms, so those open views show the new payment.
                            GridRefreshForm("Kasa", "KR04");
                            GridRefreshForm("Kasa", "KR04RAP");
                            GridRefreshForm("Księgowość", "KR04");
                            GridRefreshForm("Księgowość", "KR04RAP");
                        }
                        else
                        {
                            if (TW[0] == 1)
                            {
                                ShowM("Brak pozycji faktury!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 2)
                            {
                                ShowM("Zapłata jest możliwa tylko dla faktur gotówkowych!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 3)
                            {
                                ShowM("Wartość faktury = 0.0, zapłata nie nastąpiła!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 4)
                            {
                                ShowM("Zapłata już była wykonana!", "Sprzedaż", 0, 3);
                            }

                            else if (TW[0] == 5)
                            {
                                ShowM("Brak przypisanej kasy do użytkownika!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 6)
                            {
                                ShowM("Brak określonego rodzaju raportu kasowego w definiowaniu kas!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 7)
                            {
                                ShowM("W tym rejestrze zapłata nie może nastąpić!", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 8)
                            {
                                ShowM("Zapłata nie może nastąpić! - Data faktury niezgodna z miesiącem fakturowania", "Sprzedaż", 0, 3);
                            }
                            else if (TW[0] == 9)
                            {
                                ShowM("Zapłata nie może nastąpić! - Zablokowany raport kasowy", "Sprzedaż", 0, 3);
                            }

                            else if (TW[0] == 10)
                            {
                                ShowM("Zapłata nie może nastąpić! - Występują nieopisane pozycje w fakturze\n Opisz i ponów funkcje zapłaty do kasy.", "Sprzedaż", 0, 3);
                            }
                            else
                            {
                                // Covers any code outside 0 to 10, including negative values.
                                ShowM("Wystąpiły błędy", "Sprzedaż", 0, 3);
                            }
                        }
                    }
                }
            }
        }
    }

}
