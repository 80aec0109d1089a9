/*
 * Declares an AlgorBase subclass whose A07 method has an empty body.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03_id_mg_magazyny : AlgorBase
    {
        public void A07()
        {
        }
    }
}
