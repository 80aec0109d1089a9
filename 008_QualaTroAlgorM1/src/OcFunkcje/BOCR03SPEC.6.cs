using System.Windows.Forms;
using QualaTro.Algor.Helpers;
using QualaTro.Algor.M1.Biz.Assortments;
using QualaTro.Algor.M1.Database.Assortments;
using QualaTro.Algor.M1.UTILS;
using QualaTro.End;
using QualaTro.Modules.Utils;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public partial class BOCR03SPEC : AlgorBase
    {
        /// <summary>
        /// Empty public parameterless constructor; setup beyond what AlgorBase does lives in other
        /// parts.
        /// </summary>
        public BOCR03SPEC()
        {
        }
    }
}
