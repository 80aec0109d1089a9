using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;
using System.Data.OleDb;

namespace QualaTro.Algor.F1.KsDbf
{
    public partial class IMPHOL : AlgorBase
    {

    }
}
