using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix {
	public class PR11A:AlgorBase	{
		public void A00(){
			RunAlgor("PRDZ2");
			A03();
		}
		public void A03(){
			font = Tabl("Courier New",10,0);
			color = "255;0;0";
			TGr = ReadField("id_ka_perso");
			// Only rows with an empty d_zakon match, so any such garnishment gives a row and none
			// gives an empty result.
			SqlSetCommand(@" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_id_ka_perso ");
			SqlAddParameterT<long>("_id_ka_perso", TGr[0]);
			SqlOpenQuery();
			TKom = ReadSelect();
			if(IsSelect){
				if(TKom[0]){
					DrawString(
						"Zajęcie komorniczo-sądownicze",			//-tekst który ma być dodany do wydruku
						"font",				//-zmienna z zapisanym stylem czcionki jaką chcemy używać
						color,				//-kolor używany do rysowania (wszystkich obiektów w tym samym kolorze)
						750,
						33
					);
				};
			} else {
				// With no row, a string of spaces is drawn at the note's position (750, 33) to
				// clear any note left from a previous employee.
				DrawString(
					"                             ",			//-tekst który ma być dodany do wydruku
					"font",				//-zmienna z zapisanym stylem czcionki jaką chcemy używać
					color,				//-kolor używany do rysowania (wszystkich obiektów w tym samym kolorze)
					750,
					33
				);
			};
			// Redraw so the drawn or cleared note becomes visible.
			RefreshPcBox();
		}
	}
}
