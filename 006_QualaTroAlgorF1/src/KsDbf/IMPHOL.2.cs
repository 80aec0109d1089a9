using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace QualaTro.Algor.F1.KsDbf
{
    public partial class IMPHOL : AlgorBase
    {

    }
}
