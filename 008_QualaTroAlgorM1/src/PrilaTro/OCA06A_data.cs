/*
 * A05 asks for the OCA06A grid to be refreshed.
 */
using System.Windows.Forms;
using Newtonsoft.Json;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCA06A_data : AlgorBase
    {
        public void A05()
        {
            GridRefresh("OCA06A");
        }
    }
}
