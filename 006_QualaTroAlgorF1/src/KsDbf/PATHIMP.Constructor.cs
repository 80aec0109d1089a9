/*
 * Gives PATHIMP a parameterless constructor that only runs AlgorBase's own constructor.
 */
namespace QualaTro.Algor.F1.KsDbf
{
	public partial class PATHIMP : AlgorBase
	{
		public PATHIMP() : base() {
		}
	}
}
