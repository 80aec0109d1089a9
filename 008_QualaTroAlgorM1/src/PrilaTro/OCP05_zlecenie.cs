/*
 * Hands control to the OCP05_szukaj routine, passing it the value 5.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Algor.M1.PrilaTro
{
public class OCP05_zlecenie : AlgorBase
{
   public void A05()
   {
      RunAlgor("OCP05_szukaj",5);
   }
}
}
