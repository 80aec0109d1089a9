/*
 * Like its export counterpart, A00 only hands this class's literal name to the inherited Show.
 */
namespace QualaTro.Algor.F1.Sql2sqlImport
{
	public class SQL2SQLZAKUPIMP: QualaTro.Algor.AlgorBase
	{
		public void A00()
		{
			Show("SQL2SQLZAKUPIMP");
		}
	}
}
