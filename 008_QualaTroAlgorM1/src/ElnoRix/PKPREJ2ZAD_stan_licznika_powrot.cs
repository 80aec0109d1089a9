/*
 * A03 reads stan_licznika_wyjazd and stan_licznika_powrot into TPr and saves the second minus the
 * first as przebieg_ogolem.
 */
using System.Windows.Forms;
using System.Xml.Schema;
using System.Data.OleDb;
using System.CodeDom.Compiler;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2ZAD_stan_licznika_powrot : AlgorBase
    {
        public void A03()
        {
            TPr = (object[])ReadField2("stan_licznika_wyjazd", "stan_licznika_powrot");
            var przebieg = TPr[1] - TPr[0];
            // Only a positive result is saved: 1200 then 1250 saves 50, while equal or reversed
            // values save nothing.
            if (przebieg > 0d)
                SaveField("przebieg_ogolem", przebieg);
        }
        
    }
}
