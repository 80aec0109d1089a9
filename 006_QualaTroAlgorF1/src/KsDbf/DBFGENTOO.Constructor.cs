/*
 * Gives DBFGENTOO a public parameterless constructor; only AlgorBase's implicit base constructor
 * runs.
 */
using QualaTro.Algor.F1;


namespace QualaTro.Algor.F1.KsDbf
{
	public partial class DBFGENTOO : QualaTro.Algor.AlgorBase
	{
		public DBFGENTOO()
		{

		}
	}
}
