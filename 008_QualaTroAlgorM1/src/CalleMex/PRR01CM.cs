/*
 * A32 passes the key "PRR01CM" to the inherited GridRefresh to refresh a grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
public class PRR01CM : AlgorBase
  {
   public void A32()
   {
    base.GridRefresh("PRR01CM");
   }//A32
  }//class
}//ns
