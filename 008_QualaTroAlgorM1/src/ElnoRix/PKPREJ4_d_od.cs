/*
 * Checks that the date in field d_od falls in the calculation year and month from rokKal and
 * mcKal, and passes a mismatch message to ShowM when it doesn't.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.CSharp;
using System.Data.SqlTypes;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ4_d_od : AlgorBase
    {
        public void A03()
        {
            this.TStan = (((object[])(ReadField(new string[] { "d_od" }))));
            // An empty d_od skips the check entirely.
            if (!(IsEmpty(TStan[0])))
            {
                r = rokKal;
                m = mcKal;
                rg = Year(ToString(TStan[0]));
                mg = Month(ToString(TStan[0]));
                // Either part differing is enough, e.g. the same year with a different month.
                if ((r != rg) || (m != mg))
                {
                    this.ShowM("Data raportu jest niezgodna z miesiącem obliczeniowym!", "SiT", 0, 2);
                }
            }
        }
    }
}
