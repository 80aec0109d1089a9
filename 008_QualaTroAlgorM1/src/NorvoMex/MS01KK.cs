/*
 * Picks the printer for the MS01KKDRU report from the barcode settings, falling back to MAGAZYN
 * when no printer is stored.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MS01KK : AlgorBase
    {
        public void A37()
        {
            // Sorting on the user_name match descending puts the current user's row first, else
            // any other row.
            SqlSetCommand(" SELECT drukarka FROM kody_kreskowe WHERE algorytm='BMS01KKDRU' ORDER BY coalesce(user_name,'')=current_user DESC LIMIT 1", 0);

            SqlOpenQuery(0);
            PAR = ReadSelect(0);
            if (!IsSelect) { PAR = Tabl(""); }

            if (IsEmpty(PAR[0]))
            {
                raportDruk = "MS01KKDRU";
                drukarkaName = "MAGAZYN";
            }
            else
            {
                raportDruk = "MS01KKDRU";
                drukarkaName = PAR[0];
            }
        }
    }
}
