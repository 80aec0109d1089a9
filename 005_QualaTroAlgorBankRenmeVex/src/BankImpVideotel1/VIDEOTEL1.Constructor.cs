/*
 * Gives VIDEOTEL1 an empty parameterless constructor, so only AlgorBase's parameterless
 * constructor runs.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpVideotel1
{
    public partial class VIDEOTEL1 : AlgorBase
    {
        public VIDEOTEL1()
        {
        }
    }
}
