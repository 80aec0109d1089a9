/*
 * A10 reloads the PRR06KPOZ grid; A03 defers to A34, which redraws the PRR06KSPEC picture.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06KPOZ : AlgorBase
    {
        public void A10() // grid refresh 
        {
            GridRefresh("PRR06KPOZ");
        }

        public void A03()   // refresh 
        {
            A34();
        }

        public void A34()   // refresh 
        {
            panel_paint = "PRR06KSPEC";
            T34 = ReadField("id_kr_zlec");
            // Rysowanie schematu kratyu
            if (!IsEmpty(T34[0])) {
                RunAlgor("PRR06KSPECP",61);
                RefreshPictureBox ("PRR06KSPEC");
            }       
        }
    }
  }
