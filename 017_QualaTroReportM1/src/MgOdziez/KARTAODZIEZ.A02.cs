/*
 * A02 calls PartAdd and then sets ns and lp.
 */
using QualaTro.Algor;
using System.Security.Cryptography;

namespace QualaTro.Report.M1.MgOdziez
{
    public partial class KARTAODZIEZ : ReportBase
    {
        public void A02()
        {//KARTA ODZIEZY
            PartAdd();
            // These assignments follow PartAdd, so they replace any values PartAdd leaves.
            ns = 1;
            lp = 0;
        }
    }
}
