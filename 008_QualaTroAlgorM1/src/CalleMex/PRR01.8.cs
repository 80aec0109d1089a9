using QualaTro.Algor;
using QualaTro.Algor.M0;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01 : AlgorBase
    {
    }
}
