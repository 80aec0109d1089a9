/*
 * A00 only passes its own class name as a literal string to Show, inherited from AlgorBase.
 */
namespace QualaTro.Algor.F1.Sql2sqlExport
{
	public class SQL2SQLBANKEXP: QualaTro.Algor.AlgorBase
	{
		public void A00()
		{
			Show("SQL2SQLBANKEXP");
		}
	}
}
