using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KP10A : AlgorBase
    {
    }
}
