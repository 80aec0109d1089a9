/*
 * A13 reloads the grid named OPL30 through GridRefresh from AlgorBase.
 */
namespace QualaTro.Algor.F1.AvFinanse
{
    using System.Windows.Forms;
    using QualaTro.Algor;
    using QualaTro.Algor.F1;
    using System.Security.Cryptography;
    
    
    public class OPL30 : AlgorBase
    {
        public void A13()
        {
            base.GridRefresh("OPL30");
        }
    }
}
