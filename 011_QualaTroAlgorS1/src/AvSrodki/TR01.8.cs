using QualaTro.Algor;
using System.Windows.Forms;



namespace QualaTro.Algor.S1.AvSrodki
{
	public partial class TR01 : AlgorBase
	{
	}
}
