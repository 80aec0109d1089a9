/*
 * Adds kwota_umo and kwota_aneksow into kwota_razem, and saves how far that sum exceeds kwota_fak
 * as kwota_do_wykonania.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR04_kwota_umo : AlgorBase

    {
        
        public void A03()
        {        
            T = ReadField2(new string[] { "kwota_umo", "kwota_aneksow", "kwota_fak" });
            suma = T[0] + T[1];
            
            // The remainder never goes below zero: 100 plus 20 against 50 gives 70, but against
            // 150 it gives 0.
            if (T[2] < suma)
            {
                suma1 = suma - T[2];
            }
            else
            {
                suma1 = 0;
            }
            SaveField("kwota_razem", suma, "kwota_do_wykonania", suma1);
        }
    }
}
