namespace QualaTro.Algor.P1.AvKadry
{
	using Eden.Kernel;

	public partial class HR11N2 : AlgorBase
	{
		object _rok_c;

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
