/*
 * A03 runs the algorithm held in tool strip SEZR01 under SEZR01_kwotaw, passing 3.
 */
using QualaTro.Algor;
using System.Net.NetworkInformation;
using System.Net.Mail;


namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZ_kwotaw : AlgorBase
    {
        

        public void A03()
        {
            RunAlgor(GetToolStripValue(@"SEZR01", @"SEZR01_kwotaw"), 3);
        }

    }
}
