/*
 * Partial AlgorBase subclass; A01 stores ReadField's result for the single name "id_mg_slin_nosny"
 * in OLDREC.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public partial class PRR02SPEC_id_mg_slin_nosny : AlgorBase
    {
        private object TObramowka;

        public void A01()
        {
            OLDREC = ReadField(new string[] { "id_mg_slin_nosny" });
        }
    }
}
