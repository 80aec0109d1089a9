/*
 * Method A00 sets display defaults: a font, two colour strings, two number masks and four
 * nine-field tables.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC2 : AlgorBase
    {
		public void A00()
		{
			this.font = Tabl("Verdana",9,0);
			color0 = "64;0;64";
			color = "64;32;64";
			// Sections split by semicolons format positive, negative and zero values; this mask
			// keeps four decimals, maska2 two.
			maska1 = "####### ### ##0.####;-####### ### ##0.####;0.####";
			maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
			Tpoz = Tabl("","",0,0,0,0,0,0,0);
			Tzam = Tabl("","",0,0,0,0,0,0,0);
			Tpoz_g = Tabl("","",0,0,0,0,0,0,0);
			Tzam_g = Tabl("","",0,0,0,0,0,0,0);
		}
	}
}
