/*
 * Copies the BarCode value into kod and saves it as field kod_kreskowy.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MS01KK_kod_kreskowy : AlgorBase
    {
      public void A04()
      {
				kod=BarCode;
				SaveField("kod_kreskowy",kod);
      }
   }
}
