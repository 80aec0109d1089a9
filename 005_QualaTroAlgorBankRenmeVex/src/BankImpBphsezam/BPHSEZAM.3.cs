using System.Data.OleDb;
using QualaTro.Framework.ErrorTypes;
using QualaTro.Framework.InterfaceCommon;
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.BankImpBphsezam
{
    public partial class BPHSEZAM : AlgorBase
    {
        /// <summary>
        /// Adds no setup of its own beyond the implicit AlgorBase parameterless constructor.
        /// </summary>
        public BPHSEZAM()
        {
        }
    }
}
