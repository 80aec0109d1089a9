using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {
    }
}
