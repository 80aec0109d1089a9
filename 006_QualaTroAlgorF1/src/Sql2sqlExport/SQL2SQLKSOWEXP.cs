/*
 * Subclasses AlgorBase; A00 passes one fixed string to the inherited Show.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.Sql2sqlExport
{
	public class SQL2SQLKSOWEXP: AlgorBase
	{

		public void A00()
		{
			Show("SQL2SQLKSDOWEXP");
		}

	}
}
