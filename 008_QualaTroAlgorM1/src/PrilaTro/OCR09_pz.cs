/*
 * Hands control to the OCR09_szukaj routine, passing it the value 5.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Algor.M1.PrilaTro
{
public class OCR09_pz : AlgorBase
{
   public void A05()
   {
      RunAlgor("OCR09_szukaj",5);
   }
}
}
