/*
 * Runs the same check as PR01, but the person id comes from panel HR02 and is converted with ToInt
 * before binding. A row with no d_zakon draws the red notice.
 */
using QualaTro.Algor.P1;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.GalroNix
{
	public class PR02 : AlgorBase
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
			TGr = ReadFieldPanel("HR02","id");
			SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_ka_perso ");
			SqlAddParameterT<long>("_ka_perso", ToInt(TGr[0]));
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
				// Spaces overwrite any earlier notice when the query returns no row.
				DrawString("                               ", "font", color, 750, 35);
			}			
			RefreshPcBox();
		}
	}
}
