/*
 * A13 reloads the grid named FP14 so that it shows the data as it now stands.
 */
namespace QualaTro.Algor.F1.AvFinanse
{
    using System.Windows.Forms;
    using QualaTro.Algor;
    using QualaTro.Algor.F1;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    
    
    public class FP14 : AlgorBase
    {
        public void A13()
        {
            GridRefresh("FP14");
        }
    }
}
