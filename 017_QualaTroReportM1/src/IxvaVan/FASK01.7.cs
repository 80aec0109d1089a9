using Telbetix.Utils;
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Screen;

namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASK01 : ReportBase
	{
	}
}
