namespace QualaTro.Algor.P1.AvKadry
{

	public partial class HR11N2 : AlgorBase
	{

		/// <summary>
		/// Первоначальное состояние окна
		/// </summary>
		public void A01()
		{
			// Company id is set first so the grid reload below uses it.
			idf = IdFirm();
			GridRefresh("HR11N2");
			A03();
		}
	}
}
