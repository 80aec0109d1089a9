/*
 * Gives this partial ReportBase subclass an empty parameterless constructor.
 */
namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class NOTAODSET : QualaTro.Algor.ReportBase
	{
		/// <summary>
		/// The base class's parameterless constructor runs implicitly before this empty body.
		/// </summary>
		public NOTAODSET()
		{
		}
	}
}
