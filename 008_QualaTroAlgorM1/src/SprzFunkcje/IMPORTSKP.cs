using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Shorts;
using QualaTro.Win;
using QualaTro.Base;
using QualaTro.Obj.SystemGratyfikant;
using QualaTro.Obj.SystemKadry;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public partial class IMPORTSKP : AlgorBase
   {
        /// <summary>
        /// Public parameterless constructor, so the plug-in loader can instantiate this algorithm
        /// class without arguments.
        /// </summary>
        public IMPORTSKP()
        {
        }
    }
}
