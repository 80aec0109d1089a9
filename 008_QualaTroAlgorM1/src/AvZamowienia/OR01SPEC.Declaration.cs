using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR01SPEC : AlgorBase
    {
    }
}
