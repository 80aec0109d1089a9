using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC2 : AlgorBase
    {

    }
}
