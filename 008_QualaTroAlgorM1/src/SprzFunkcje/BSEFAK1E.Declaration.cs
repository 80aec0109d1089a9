namespace QualaTro.Algor.M1.SprzFunkcje
{
	/// <summary>
	/// Algorytm: 	BSEFAK1E
	/// Wersja:	 4.45.6056.0
	/// </summary>
	public partial class BSEFAK1E : AlgorBase
	{
	}
}
