/*
 * Takes the first id from the PRR03 panel, passes it as a bigint to kraty.lp_podzial, then
 * refreshes the PRR03POZP grid.
 */
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRR03POZP : AlgorBase
	{
		public void A01()
		{
			T = ReadFieldPanel("PRR03", "id");
			SqlSetCommand(" SELECT kraty.lp_podzial(:_idd::bigint) ", 0);
			SqlAddParameterT<long>("_idd", T[0]);
			SqlOpenDml();
			GridRefresh("PRR03POZP");
		}
	}
}
