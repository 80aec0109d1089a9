/*
 * Refreshes the PRR06KSPECP1 grid and, through A03 or A34, runs step 61 of PRR06KSPECP when the
 * current row has an id_kr_zlec value.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
   public class PRR06KSPECP1 : AlgorBase
    {
        public void A01()
        {
            GridRefresh("PRR06KSPECP1");
        }

        public void A03()
        {
            
            A34();
        }

        public void A34()
        {
            panel_paint = "PRR06KSPECP";
            T34 = (object[]) ReadField(new string[] { "id_kr_zlec" });
            // With no id_kr_zlec, neither step 61 nor the picture refresh happens.
            if (!IsEmpty(T34[0]))
            {
                RunAlgor("PRR06KSPECP", 61);

                RefreshPictureBox("PRR06KSPECP");
            }
        }
    }
}
