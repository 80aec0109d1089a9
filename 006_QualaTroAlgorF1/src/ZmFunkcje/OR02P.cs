/*
 * Deletes a WZ and restores the reservation for the selected order row, after archive checks and a
 * user confirmation. A00 reads an id, year and month from fields that depend on the active panel
 * and packs them into T. It then blocks the action if the month is archived in the warehouse
 * (check skipped when idfirm is "AST") or in accounting. After confirmation it calls a database
 * function and refreshes the related order grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class OR02P : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // Does nothing when the current grid has no records.
            if (il > 0)
            {
                panelName = PanelName();
                if ((panelName == "OR02NAPSPEC2"))
                {
                    T1 = ReadField("id_mg_zam_obce");
                    T2 = ReadFieldMaster2("rok_kal", "mc_kal");
                    // Every branch fills T the same way: T[0] is the id, T[1] the year and T[2]
                    // the month, and the later steps index it in that order.
                    T = Tabl(T1[0], T2[0], T2[1]);
                }
                else 
                {
                    if ((panelName == "OR02"))
                    {
                        T1 = ReadField("id", "rok_kal", "mc_kal");
                        T = Tabl(T1[0], T1[1], T1[2]);
                    }
                    else 
                    {
                        T1 = ReadField("id");
                        T2 = ReadFieldMaster2("rok_kal", "mc_kal");
                        T = Tabl(T1[0], T2[0], T2[1]);
                    }
                }
                if ((idfirm != "AST"))
                {
                    TNS = RMKalArchiw("M1", T[1], T[2]);
                    if (TNS)
                    {
                        ShowM("W archiwalnych miesiącach w magazynie nie można kasować WZ i powrócić do rezerwacji!!", "Zamówienia", 0, 2);
                        return;
                    }
                }
                // The accounting check runs for every firm, including "AST".
                TNK = RMKalArchiw("F1", T[1], T[2]);
                if (TNK)
                {
                    ShowM("W archiwalnych miesiącach w księgowości nie można kasować WZ i powrócić do rezerwacji !!", "Zamówienia", 0, 2);
                    return;
                }
                // The action runs only when ShowM returns 6.
                k = ShowM("Czy chcesz skasować WZ i przywrócić rezerwację?", "Zamówienia", 4, 1);
                if ((k == 6))
                {
                    ProgressStart();
                    // Only the id is sent to the database function; the year and month are used
                    // just for the archive checks.
                    SqlSetCommand(" SELECT zam.zam_obce_realizacja_rezerwacja(:idd) ", 0);
                    SqlAddParameter("idd", T[0]);
                    SqlOpenQuery(0);
                    TW = ReadSelect(0);
                    GridRefresh("OR02SPEC");
                    GridRefresh("OR02REZ");
                    GridRefresh("OR02", T[0]);
                    GridRefresh("OR02NAPSPEC");
                    RefreshCounters("OR02NAPSPEC");
                    GridRefresh("OR02NAPSPEC2");
                    RefreshCounters("OR02NAPSPEC2");
                    GridRefresh("OR02NAP", T[0]);
                    ProgressStop();
                    // OR02_Edycja runs only after the grids and counters have been refreshed.
                    RunAlgor("OR02_Edycja");
                }
            }
        }
    }
}
