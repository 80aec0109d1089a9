/*
 * A10 and A12 both only reload the PRR06SPEC grid; neither reads fields nor runs SQL.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06POZ : AlgorBase
    {
      

        public void A10()
        {
            GridRefresh("PRR06SPEC");

        }

        public void A12()    //Odswiez
        {
            GridRefresh("PRR06SPEC");

        }
    }
}
