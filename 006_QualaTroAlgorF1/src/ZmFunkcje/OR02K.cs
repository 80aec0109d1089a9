/*
 * Asks the user to confirm cancelling a reservation, then passes the current record's id to the
 * database function zam.zam_obce_rezerwacja_kas and refreshes the affected grids. A00 first picks
 * the fields that supply the id, year and month according to the active panel, and builds T from
 * them with Tabl; T[0] becomes the query parameter. Afterwards it refreshes either the
 * OR02NAPSPEC2 grid alone or the OR02 grid family, then runs OR02_Edycja.
 */
namespace QualaTro.Algor.F1.ZmFunkcje
{
    public class OR02K : AlgorBase
    {
        public void A00()
        {
            // Nothing happens when the current dataset has no records.
            this.il = base.RecCount();
            if (this.il > 0)
            {
                this.panelName = base.PanelName();
                if (this.panelName == "OR02NAPSPEC2")
                {
                    // On this panel the id comes from id_mg_zam_obce, while year and month come
                    // from the master record.
                    this.T1 = base.ReadField(new string[] { "id_mg_zam_obce" });
                    this.T2 = base.ReadFieldMaster2(new string[] { "rok_kal", "mc_kal" });
                    this.T = this.Tabl(this.T1[0], this.T2[0], this.T2[1]);
                }
                else if (this.panelName == "OR02")
                {
                    this.T1 = base.ReadField(new string[] { "id", "rok_kal", "mc_kal" });
                    this.T = this.Tabl(this.T1[0], this.T1[1], this.T1[2]);
                }
                else
                {
                    this.T1 = base.ReadField(new string[] { "id" });
                    this.T2 = base.ReadFieldMaster2(new string[] { "rok_kal", "mc_kal" });
                    this.T = this.Tabl(this.T1[0], this.T2[0], this.T2[1]);
                }
                this.k = base.ShowM("Czy chcesz anulować rezerwację?", "Zamówienia", 4, 1);
                // Only a return value of 6 proceeds; any other answer leaves the data untouched.
                if (this.k == 6)
                {
                    base.ProgressStart();
                    base.SqlSetCommand(" SELECT zam.zam_obce_rezerwacja_kas(:idd) ", 0);
                    this.SqlAddParameter("idd", this.T[0]);
                    base.SqlOpenQuery(0, null);
                    this.TW = base.ReadSelect(0);
                    if (this.panelName == "OR02NAPSPEC2")
                    {
                        base.GridRefresh("OR02NAPSPEC2");
                        base.RefreshCounters("OR02NAPSPEC2");
                    }
                    else
                    {
                        base.GridRefresh("OR02SPEC");
                        base.GridRefresh("OR02REZ");
                        base.RefreshCounters("OR02SPEC");
                        // These two grids receive the id as well, unlike the other refreshes.
                        this.GridRefresh("OR02", this.T[0]);
                        base.GridRefresh("OR02NAPSPEC");
                        base.RefreshCounters("OR02NAPSPEC");
                        this.GridRefresh("OR02NAP", this.T[0]);
                    }
                    base.ProgressStop();
                    base.RunAlgor("OR02_Edycja", 0);
                }
            }
        }
    }
}
