using QualaTro.Algor;
 
 
namespace QualaTro.Report.F1.RozStrukturyPrzeterm
{
    /// <summary> RAP. KONTO STRUKTURY WIEKOWE. RRAPORT KADRY 09.2012 </summary>
    public partial class KONTOSTRWIEKOWE : ReportBase
    {
        /// <summary> Procedura obliczeniowa rekordu nagłówka: Suma </summary>
        public void A92()
        {
            // Prints the page-total row from ts and then the running-total row from tr; both pass
            // eight amounts after seven label and blank columns, so the two rows line up.
            DruP("p16", "razem strona", "", "", "", "", "", ts[0], ts[1], ts[2], ts[3], ts[4], ts[5], ts[6], ts[7]);
            DruP("p16", "razem narast.", "", "", "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);
            // Only ts is cleared, so each page starts its own total from zero while tr keeps
            // accumulating across pages.
            ts = Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
        }
    }
}
