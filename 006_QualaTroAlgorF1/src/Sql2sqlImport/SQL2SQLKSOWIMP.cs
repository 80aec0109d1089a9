/*
 * A00 hands a single fixed string to the inherited Show method.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Sql2sqlImport
{
    public class SQL2SQLKSOWIMP : AlgorBase
    {
        public void A00()
        {
            Show(new object[] { "SQL2SQLKSDOWIMP" });
        }
    }
}
