/*
 * Gives the AlgorBase subclass COOLER an empty public parameterless constructor.
 */
namespace QualaTro.Algor.M1.Cooler
{
	public partial class COOLER : AlgorBase
	{
		/// <summary>
		/// Only the implicit base AlgorBase constructor runs; nothing else is initialized here.
		/// </summary>
		public COOLER()
		{
		}
	}

}
