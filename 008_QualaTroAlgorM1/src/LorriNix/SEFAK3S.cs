/*
 * A10 and A12 read the master record's id field and refresh the SEFAK1S grid with that value.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SEFAK3S : QualaTro.Algor.AlgorBase
    {
        public void A10()
        {
            // The result is cast to object[], and only "id" is requested, so T[0] is the value
            // that GridRefreshMyForm receives.
            T = (object[])ReadFieldMaster(new string[] { "id" });
            GridRefreshMyForm("SEFAK1S", T[0]);
        }

        public void A12()
        {
            T = (object[])ReadFieldMaster(new string[] { "id" });
            GridRefreshMyForm("SEFAK1S", T[0]);
        }
    }
}
