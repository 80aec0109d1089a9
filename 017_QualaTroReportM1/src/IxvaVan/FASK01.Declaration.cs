using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASK01 : ReportBase
	{
	}
}
