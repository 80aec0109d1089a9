/*
 * Refreshes the SR01POZ grid for the current id and rejects a date range whose end precedes its
 * start.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SR01POP: AlgorBase
    {
        public void A02()
        {
            TGr = ReadField(new string[] { "id" });
            GridRefresh("SR01POZ", TGr[0]);

        }
        public void A09()
        {
            TGr = ReadField2(new string[] { "d_od", "d_do" });
            // The check runs only when both dates are filled; otherwise result stays unchanged.
            if(!IsEmpty(TGr[1]) && !IsEmpty(TGr[0]) && TGr[1] < TGr[0])
            {
                ShowM("'Data do' nie może być wcześniejsza od 'daty od'", "Poprawa", 0, 3);
                result = false;
            }
        }
    }
}
