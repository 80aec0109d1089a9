/*
 * Stores in "marza" the percentage by which the second value read exceeds the first, computed in
 * SQL.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR02SPEC_cena1: AlgorBase
	{
  	
  		public void A03()
  		{
  			TGrid = ReadField2("cena_obl",  "cena1");
  			// A zero first value leaves "marza" unwritten, which avoids division by zero.
  			if (TGrid[0] != 0M)
  			{
  				if (TGrid[1] != 0M)
  				{
  					l1 = ToDecimal(TGrid[1]);
  					l2 = ToDecimal(TGrid[0]);
  					// For example, 80 and 100 give (100/80-1)*100 = 25.00.
  					this.SqlSetCommand(" SELECT round(((:l1/:l2)-1.00)*100,2) ");
  					this.SqlAddParameter("l1", TGrid[1]);
  					this.SqlAddParameter("l2", TGrid[0]);
  					this.SqlOpenQuery();
  					TMarza_obl = ReadSelect();
  					SaveField("marza", TMarza_obl[0] );
  				}
  				else
  					SaveField("marza", 0d);
  			}
  		}
  		
	}
}
