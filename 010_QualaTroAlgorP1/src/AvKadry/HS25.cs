/*
 * Refreshes the HS25 grid only when Combo is "CBWYDRUKIDOC".
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
    public class HS25 : AlgorBase
    {
        public void A13()
        {
            if (Combo == "CBWYDRUKIDOC") GridRefresh("HS25");
        }

    }
}
