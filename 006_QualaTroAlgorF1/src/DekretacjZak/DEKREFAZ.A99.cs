/*
 * A99 stores the value 1 in x each time it is called.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.F1.DekretacjZak
{
    public partial class DEKREFAZ : AlgorBase
    {
        public void A99()
        {
            x = 1;
        }
    }
}
