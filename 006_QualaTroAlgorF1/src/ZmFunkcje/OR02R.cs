/*
 * Asks for confirmation, then reserves the selected record by passing its id to the database
 * function zam.zam_obce_rezerwacja. Nothing runs when the grid has no records. The id, year and
 * month packed into T come from the current record or its master record, depending on the active
 * panel. Grids are refreshed before the progress display stops and OR02_Edycja runs.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class OR02R : AlgorBase
    {
        public void A00()
        {
            il = RecCount();

            if (true == (il > 0))
            {
                panelName = PanelName();

                // On this panel the id comes from id_mg_zam_obce, and the year and month come from
                // the master record.
                if (true == (panelName == "OR02NAPSPEC2"))
                {
                    T1 = ReadField("id_mg_zam_obce");
                    T2 = ReadFieldMaster2("rok_kal", "mc_kal");
                    
                    T = Tabl(T1[0], T2[0], T2[1]);
                    
                }
                else
                {
                    if (true == (panelName == "OR02"))
                    {
                        T1 = ReadField("id", "rok_kal", "mc_kal");

                        T = Tabl(T1[0], T1[1], T1[2]);
                    }

                    else
                    {
                        // Any other panel takes the id from the current record but the year and
                        // month from the master.
                        T2 = ReadFieldMaster2("rok_kal", "mc_kal");
                        T1 = ReadField("id", "rok_kal", "mc_kal");

                        T = Tabl(T1[0], T2[0], T2[1]);
                    }
                }

                k = ShowM("Czy chcesz wykonać rezerwację?", "Zlecenia warsztatowe", 4, 1);

                // Only answer code 6 starts the reservation.
                if (6 == k)
                {
                    ProgressStart();
                    
                    SqlSetCommand(" SELECT zam.zam_obce_rezerwacja(:idd) ", 0);
                    // Only the id in T[0] reaches the query.
                    SqlAddParameter("idd", T[0]);
                    SqlOpenQuery(0);
                    TW = ReadSelect(0);

                    if (true == (panelName == "OR02NAPSPEC2"))
                    {
                        GridRefresh("OR02NAPSPEC2");
                        RefreshCounters("OR02NAPSPEC2");
                    }
                    else
                    {
                        GridRefresh("OR02SPEC");
                        GridRefresh("OR02REZ");
                        RefreshCounters("OR02SPEC");

                        GridRefresh("OR02NAPSPEC");
                        RefreshCounters("OR02NAPSPEC");                        

                        // These two grids are reloaded at the reserved id.
                        GridRefresh("OR02NAP", T[0]);
                        GridRefresh("OR02", T[0]);
                    }

                    ProgressStop();

                    RunAlgor("OR02_Edycja", 0);
                }
            }
        }
       
    }
}
