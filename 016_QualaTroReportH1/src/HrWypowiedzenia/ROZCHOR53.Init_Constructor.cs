using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	/// <summary>
	/// ROZCHOR53 - Rozwiązanie umowy o pracę za wypowiedzeniem i podanie powodów
	/// </summary>
	public partial class ROZCHOR53 : ReportBase
	{
		/// <summary>
		/// Page size and scale are set here; the constructor sets nothing.
		/// </summary>
		public override void Init()
		{
			this.Rozmiar(0, 0);
			this.Skala(1, 100);
		}

		public ROZCHOR53()
		{
		}
	}
}
