/*
 * Sets result to false and shows a message when the ks_dekret row's lp_dz is set or the master's
 * bloka flag is set.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR01DEK : AlgorBase
    {
		public void A11()
		{
			T = ReadField("id");
			SqlSetCommand(" select  lp_dz is not null from ks_dekret where id=:id");
			SqlAddParameter("id", T[0]);
			SqlOpenQuery();
			T6 = ReadSelect();
			// The lp_dz check runs first, so its message wins when both hold.
			if (T6[0])
			{
    			ShowM("Blokada Lp dziennika","Komunikat",0,2);
    		
				result = false;
				return;
			}
			TM = ReadFieldMaster2("bloka");
			if (TM[0])
			{
    			ShowM("Dowód zablokowany nie można usuwać.","Komunikat",0,2);
    		
				result = false;
				return;
			}
		}
	}
}
