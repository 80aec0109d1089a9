using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public partial class PRS07SZUKAJ : AlgorBase
    {
    }
}
