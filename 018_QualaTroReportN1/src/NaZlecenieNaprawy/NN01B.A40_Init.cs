/*
 * Draws two identical ruled tables side by side in A40, each with five vertical dividers, a top
 * rule, 21 row rules and four header labels, while Init passes fixed arguments to Rozmiar and
 * Orientacja.
 */
using System;
namespace QualaTro.Report.N1.NaZlecenieNaprawy{
	public partial class NN01B: QualaTro.Algor.ReportBase{
		public void A40(){
//Rw lewa kolumna
			Draw("LIN",10,20,10,200,100,100,100,0)			;
			Draw("LIN",25,20,25,200,100,100,100,0)			;
			Draw("LIN",85,20,85,200,100,100,100,0)			;
			Draw("LIN",115,20,115,200,100,100,100,0)		;
			Draw("LIN",145,20,145,200,100,100,100,0)		;
			Draw("LIN",10,20,145,20,100,100,100,0);
			i=0			;
			// Row rules start at y=40 and step by 8, so row 20 lands at 40+20*8=200, the y where
			// the vertical dividers end.
			for(int row=0; row < 21; row++) {
				Draw("LIN",10,(40+(row*8)),145,(40+(row*8)),100,100,100,0);
}
			// Header labels sit at y=30, between the top rule at 20 and the first row rule at 40.
			Draw("STR","Ilość","Courier New", 9, 0,0,0,0, 13,30,0);
			Draw("STR","Nazwa części","Courier New", 9, 0,0,0,0, 40,30,0);
			Draw("STR","Rw/Zw","Courier New", 9, 0,0,0,0, 95,30,0);
			Draw("STR","Uwagi","Courier New", 9, 0,0,0,0, 125,30,0);
			
//Rw prawa kolumna

			Draw("LIN",155,20,155,200,100,100,100,0)			;
			// The right table is the left one shifted 145 to the right: 10→155, 145→290, label x
			// 13→158.
			Draw("LIN",170,20,170,200,100,100,100,0)			;
			Draw("LIN",230,20,230,200,100,100,100,0)			;
			Draw("LIN",260,20,260,200,100,100,100,0)		;
			Draw("LIN",290,20,290,200,100,100,100,0)		;
			Draw("LIN",155,20,290,20,100,100,100,0);
			i=0			;
			for(int row=0; row < 21; row++) {
				Draw("LIN",155,(40+(row*8)),290,(40+(row*8)),100,100,100,0);
}
			Draw("STR","Ilość","Courier New", 9, 0,0,0,0, 158,30,0);
			Draw("STR","Nazwa części","Courier New", 9, 0,0,0,0, 185,30,0);
			Draw("STR","Rw/Zw","Courier New", 9, 0,0,0,0, 240,30,0);
			Draw("STR","Uwagi","Courier New", 9, 0,0,0,0, 270,30,0);

		}
		
		public override void Init(){
			Rozmiar(0,0);
			// Convert.ToBoolean(true) just yields true.
			Orientacja(Convert.ToBoolean(true));

		}
	}
}
