/*
 * Reads the id and id_mg_velsavik_mm fields of the current record. When the grid has records, it
 * either calls the database function mg.mg_auto_ze to create an outgoing document or, if that
 * field is already non-zero, calls mg.mg_auto_return_ze to withdraw it. Each path asks the user
 * first and goes on only when the dialog returns 6. The function's first result column is a status
 * code: 0 refreshes the MR01 grid row and its counters, 1 and 2 show messages, and any other value
 * shows a generic error.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MGDOWZE : AlgorBase
    {

        public void A00()
        {
            // g[0] is the record id passed to both database functions, and g[1] picks the branch.
            dynamic[] g = ReadField2("id", "id_mg_velsavik_mm");

            // The fields are read before this check, but nothing is acted on unless at least one
            // record exists.
            il = RecCount();
            if (il > 0)
            {
                // A zero here means no outgoing document exists yet, so the create branch runs;
                // any other value, such as 42, leads to the withdrawal prompt.
                if (g[1] == 0)
                {
                    k = ShowM("Czy wystawić dokument rozchodowy w następnym miesiącu?", "Magazyn", 4, 1);
                    if (k == 6)
                    {
                        SqlSetCommand(" SELECT mg.mg_auto_ze(:id_d::bigint) ");
                        SqlAddParameter("id_d", g[0]);
                        SqlOpenQuery();
                        TWynik = ReadSelect();
                        // ToInt converts the first selected column; for example, a result of 1
                        // shows the missing-declaration message and leaves the grid unrefreshed.
                        switch ((int) ToInt(TWynik[0]))
                        {
                            case 0:
                                ShowM("Dokument został utworzony.", "Magazyn", 0, 0);
                                GridRefresh("MR01", g[0]);
                                RefreshCounters("MR01");
                                break;
                            case 1:
                                ShowM("Brak deklaracji dokumentu rozchodowego.", "Magazyn", 0, 2);
                                break;
                            case 2:
                                Show("case3");
                                break;
                            default:
                                ShowM("Wystąpił błąd", "Magazyn", 0, 2);
                                break;
                        }
                    }
                }
                else
                {
                    w = 0;
                    w = ShowM("Dokument już był wystawiony, czy wycofać utworzony dokument?", "Magazyn", 4, 1);
                    if (w == 6)
                    {
                        SqlSetCommand(" SELECT mg.mg_auto_return_ze(:id_d::bigint) ");
                        SqlAddParameter("id_d", g[0]);
                        SqlOpenQuery();
                        TWynikR = ReadSelect();
                        // The withdrawal uses the same status codes as creation, and only 0
                        // refreshes the grid.
                        switch ((int) ToInt(TWynikR[0]))
                        {
                            case 0:
                                ShowM("Dokument został wycofany.", "Magazyn", 0, 0);
                                GridRefresh("MR01", g[0]);
                                RefreshCounters("MR01");
                                break;
                            case 1:
                                ShowM("Brak deklaracji dokumentu rozchodowego.", "Magazyn", 0, 2);
                                break;
                            case 2:
                                Show("case3");
                                break;
                            default:
                                ShowM("Wystąpił błąd", "Magazyn", 0, 2);
                                break;
                        }
                    }
                }
            }
        }

    }
}
