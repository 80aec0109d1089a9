using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Data.SqlClient;
using QualaTro.Report.M1;
using QualaTro.Algor;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Numerics;
using System.Transactions;
namespace QualaTro.Report.M1.OCWydruki {
	public partial class BOCR02DRUPZ : ReportBase {
	}
}
