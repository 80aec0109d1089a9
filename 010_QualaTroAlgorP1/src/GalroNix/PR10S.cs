/*
 * Reads the list id from a field, selects that list's status, and if the status is true shows a
 * warning and sets result false. A03 must run before A06, which reads T.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix {
	public class PR10S:AlgorBase	{
		public void A03(){
			TN = ReadField(
				"id_pl_listy"
			);
			// coalesce turns a null status into false, so A06 gives no warning for it.
			SqlSetCommand(" SELECT coalesce(status,false) FROM pl_listy WHERE id=:idd ");
			SqlAddParameterT<long>("idd", TN[0]);
			SqlOpenQuery();
			T = ReadSelect();
		}
		public void A06(){
			if(T[0]){
				ShowM(
					"Lista zablokowana - nie można poprawiać",
					"Płace",
					DMessageBoxButtons.OK,
					DMessageBoxIcon.Warning
				);
				result = false;
			}
		}
	}
}
