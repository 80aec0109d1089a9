using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class NOTAODSET : ReportBase
	{ 
		/// <summary>
		/// Declared as object, so every reader must cast before use.
		/// </summary>
		private object c_kw2;
		private object rodz_faktur;
		private object ilosc_not_dopisanych;
	}
}
