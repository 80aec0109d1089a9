/*
 * Reads the id and ldekr fields and, only when ldekr is CEPI, calls mg.cepik with the id.
 */
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01_ldekr : AlgorBase
	{
		public void A03()
		{
			dynamic[] z = ReadField2("id", "ldekr");
			// Any other ldekr value means no SQL is run.
			if(z[1] == "CEPI")
			{
				SqlSetCommand(" SELECT mg.cepik(:ids) ", 0);
				SqlAddParameter("ids", z[0]);
				SqlOpenDml();
			}
		}
	}
}
