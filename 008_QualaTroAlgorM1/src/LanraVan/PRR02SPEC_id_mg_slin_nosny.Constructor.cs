/*
 * Supplies an empty public parameterless constructor, so only the implicit AlgorBase constructor
 * runs.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public partial class PRR02SPEC_id_mg_slin_nosny : AlgorBase
	{
		public PRR02SPEC_id_mg_slin_nosny()
		{
		}
	}
}
