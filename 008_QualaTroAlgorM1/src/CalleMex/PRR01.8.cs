using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01 : AlgorBase
    {
    }
}
