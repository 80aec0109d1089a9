/*
 * Finds the etatc code in the WYM-ETATU dictionary and saves that entry's parameter into etatn as
 * a number.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11U2_etatc:AlgorBase
	{
		public void A03()
		{
			DN=ReadField("etatc");
			// Commas become dots so that the numeric cast accepts decimal parameters such as 0,5.
			SqlSetCommand(@" Select (Select replace(parametr,',','.') from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'WYM-ETATU' and poz.kods=:etet::varchar)::numeric ");
			SqlAddParameter("etet",DN[0]);
			SqlOpenQuery();
			T=ReadSelect(0);
			SaveField("etatn",T[0]);
		}
	}
}
