/*
 * Runs the PRDZ2 algorithm, then queries pl_komornik for a row with no d_zakon for the person
 * whose id is read from the current record, and draws a red notice at 750,35.
 */
using QualaTro.Algor.P1;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.GalroNix
{
	public class PR01 : AlgorBase
	{
		public void A00()
		{
			RunAlgor("PRDZ2",0);
			A03();
		}
		public void A03()
		{
			font = Tabl("Courier New", 10, 0);
			color = "255;0;0";
			TGr = ReadField("id");
			SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_ka_perso ");
			SqlAddParameterT<long>("_ka_perso", TGr[0]);
			SqlOpenQuery();
			TKom = ReadSelect();
			if(IsSelect)
			{
				if(TKom[0])
				{
					DrawString("Zajęcie komorniczo-sądownicze", "font", color, 750, 35);
				}
			}
			else
			{
				// Spaces overwrite the notice when the query returns no row.
				DrawString("                               ", "font", color, 750, 35);
			}
			RefreshPcBox();
		}
	}
}
