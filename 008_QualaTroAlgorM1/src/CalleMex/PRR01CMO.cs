/*
 * A00 hands the key "PRR02CMO", not this class's own name, with 0 to the inherited RunAlgor.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
public class PRR01CMO : AlgorBase
  {      
    public void A00()
    {
         base.RunAlgor("PRR02CMO", 0);
    }//A00
  }//class
}//ns
