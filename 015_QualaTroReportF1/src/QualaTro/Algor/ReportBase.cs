using System.Data.SqlClient;


using System.Reflection.Emit;

using MFclasses;

using System.Windows.Forms;

namespace QualaTro.Algor
{
    public partial class ReportBase
    {
    }

}
