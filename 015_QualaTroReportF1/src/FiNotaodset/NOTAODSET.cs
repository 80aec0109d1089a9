using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class NOTAODSET : ReportBase
	{ 
		/// <summary>
		/// Declared dynamic, so readers use it without a cast.
		/// </summary>
		private dynamic c_kw2;
		private dynamic rodz_faktur;
		private dynamic ilosc_not_dopisanych;
	}
}
