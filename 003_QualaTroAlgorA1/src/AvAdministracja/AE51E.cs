/*
 * A00 hides the my_own_sort column.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class AE51E : AlgorBase
	{
		public void A00()
		{
			this.HideColumn("my_own_sort", true);
		}
	}
}
