/*
 * A03 runs the algorithm held in tool strip SEZR01 under SEZR01_k_vatw, passing 3.
 */
using QualaTro.Algor;
using System.Net.NetworkInformation;
using System.Net.Mail;


namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZ_k_vatw : AlgorBase
    {
        

        public void A03()
        {
            RunAlgor(GetToolStripValue(@"SEZR01", @"SEZR01_k_vatw"), 3);
        }

    }
}
