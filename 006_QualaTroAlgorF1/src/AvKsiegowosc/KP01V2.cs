/*
 * Draws a summary panel: A00 draws ruled lines, the two row labels, four column headings and a
 * record count, and A15 fills both rows with aggregated sums. A15 writes its count at the same
 * spot as A00's RecCount value.
 */
#pragma warning disable 109
namespace QualaTro.Algor.F1.AvKsiegowosc {
	public class KP01V2 : AlgorBase {
		public void A00() {
			font = Tabl("Verdana",12,0);
			font1 = Tabl("Courier New",10,0);
			font2 = Tabl("Verdana",10,0);
			color="0;0;0";
			color1="128;48;16";
			color2="48;128;16";
			il = RecCount();
			DrawLine(color1,2,10,60,800,60);
			DrawLine(color1,2,10,90,800,90);
			DrawLine(color1,2,10,120,800,120);
			DrawString("PLN","font1",color,10,70);
			DrawString("$$","font1",color,10,100);
			DrawString("Wn","font1",color,170,40);
			DrawString("Ma","font1",color,320,40);
			DrawString("SW","font1",color,500,40);
			DrawString("SM","font1",color,650,40);
			DrawString("Ilość rekordów:","font1",color,850,80);
			DrawString(il.ToString(),"font1",color,860,100);
		}
		public void A15() {
			font = Tabl("Verdana",12,0);
			font1 = Tabl("Courier New",10,0);
			font2 = Tabl("Verdana",10,0);
			color="0;0;0";
			color1="128;48;16";
			color2="48;128;16";
			// Rows with sd equal to 'BO' count only in COUNT(1); opera 1 and 2 add to the debit
			// and credit sums, 3 and 4 subtract, for kwota and kwotaw alike.
			sumy=@"COUNT(1),
		sum(
			case when opera=1 and sd<>'BO' then kwota
		    	when opera=3 and sd<>'BO' then -kwota
        		else 0 end) as wn,
 	sum(
			case when opera=2 and sd<>'BO' then kwota
			when opera=4 and sd<>'BO' then -kwota
			else 0 end) as ma,
		sum(
			case when opera=1 and sd<>'BO' then kwotaw
		    	when opera=3 and sd<>'BO' then -kwotaw
        		else 0 end) as wnw,
 	sum(
			case when opera=2 and sd<>'BO' then kwotaw
			when opera=4 and sd<>'BO' then -kwotaw
			else 0 end) as maw

		";
			var wynik = ViewerSum(sumy);
			// Zero count and four zero decimals, passed to CoalesceT with the query result.
			SumyC = Tabl(0,0.0M,0.0M,0.0M,0.0M);
			Sumy2 = CoalesceT(wynik,SumyC);
			DrawString(Sumy2[0].ToString(),"font1",color,860,100);
			wn = Sumy2[1];
			ma = Sumy2[2];
			wnw = Sumy2[3];
			maw = Sumy2[4];
			// The net amount goes to one side only: wn 100, ma 250 gives s -150, so saldo_wn 0 and
			// saldo_ma 150.
			s = wn - ma;
			sw = wnw - maw;
			saldo_wn = s>0? s:0;
			saldo_ma = s<0? -s:0;
			saldo_wnw = sw>0? sw:0;
			saldo_maw = sw<0? -sw:0;
			f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
			// Row 70 shows kwota sums and row 100 kwotaw sums, under A00's headings.
			DrawString(Format(wn,f),"font1",color,210,70,1);
			DrawString(Format(ma,f),"font1",color,360,70,1);
			DrawString(Format(saldo_wn,f),"font1",color,540,70,1);
			DrawString(Format(saldo_ma,f),"font1",color,690,70,1);
			DrawString(Format(wnw,f),"font1",color,210,100,1);
			DrawString(Format(maw,f),"font1",color,360,100,1);
			DrawString(Format(saldo_wnw,f),"font1",color,540,100,1);
			DrawString(Format(saldo_maw,f),"font1",color,690,100,1);
		}
	}
}
#pragma warning restore 109
