using System.Windows.Forms;
using QualaTro.Algor;
using Telbetix.Win.Snt;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC2 : AlgorBase
    {

    }
}
