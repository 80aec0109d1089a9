/*
 * Gives the partial BPHSEZAM class an empty constructor, so only AlgorBase's parameterless
 * constructor runs.
 */
using System.Data.OleDb;
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.BankImpBphsezam
{
    public partial class BPHSEZAM : AlgorBase
    {
        public BPHSEZAM()
        {
        }
    }
}
