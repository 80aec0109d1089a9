using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.M1;


namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01 : AlgorBase
    {
    }
}
