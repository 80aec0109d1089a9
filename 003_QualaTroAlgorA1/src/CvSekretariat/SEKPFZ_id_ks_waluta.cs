/*
 * A03 runs the algorithm held in tool strip SEZR01 under SEZR01_id_ks_waluta, passing 3.
 */
using QualaTro.Algor;
using System.Net.NetworkInformation;
using System.Net.Mail;


namespace QualaTro.Algor.A1.CvSekretariat
{
    public class SEKPFZ_id_ks_waluta : AlgorBase
    {
        

        public void A03()
        {
            RunAlgor(GetToolStripValue(@"SEZR01", @"SEZR01_id_ks_waluta"), 3);
        }

    }
}
