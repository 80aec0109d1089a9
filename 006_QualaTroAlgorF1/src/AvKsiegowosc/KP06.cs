/*
 * Draws a turnover panel in PLN. A00 sets fonts and colours, draws three horizontal rules and
 * writes the column headings and the record count. A15 sums debit and credit amounts through a
 * viewer query, then writes them and the resulting balance under those headings. A15 writes its
 * count at the same position where A00 writes the record count.
 */
using System.Windows.Forms;
using System.Dynamic;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP06 : AlgorBase
    {
        //Obroty PLN
        public void A00()
        {
            this.font = this.Tabl("Verdana", 12, 0);
            this.font1 = this.Tabl("Courier New", 10, 0);
            this.font2 = this.Tabl("Verdana", 10, 0);

            this.color = "0;0;0"; //Black
            this.color1 = "128;48;16";
            this.color2 = "48;128;16"; //Zielony

            this.il = base.RecCount();

            DrawLine(color1, 2, 10, 60, 800, 60);

            DrawLine(color1, 2, 10, 90, 800, 90);

            DrawLine(color1, 2, 10, 120, 800, 120);

            DrawString("PLN", "font1", color, 10, 70);
            DrawString("Wn", "font1", color, 170, 40);
            DrawString("Ma", "font1", color, 320, 40);
            DrawString("SW", "font1", color, 500, 40);
            DrawString("SM", "font1", color, 650, 40);
            DrawString("Ilość rekordów:", "font1", color, 850, 80);
            DrawString(ToString(il), "font1", color, 860, 100);
        }

        //Obroty
        public void A15()
        {
            this.font = this.Tabl("Verdana", 12, 0);
            this.font1 = this.Tabl("Courier New", 10, 0);
            this.font2 = this.Tabl("Verdana", 10, 0);

            this.color = "0;0;0"; //Black
            this.color1 = "128;48;16";
            this.color2 = "48;128;16"; //Zielony

            // Opera 1 adds to the debit sum and opera 3 subtracts from it. Opera 2 and 4 do the
            // same for credit, and any other opera adds zero. The column order is count, wn, ma,
            // which matches the Sumy2 indices read below.
            base.sumy = @"COUNT(1),
            		sum(
            			case when opera=1 then kwota
            		    	when opera=3 then -kwota
                    		else 0 end) as wn,
            	 	sum(
            			case when opera=2 then kwota
            			when opera=4 then -kwota
            			else 0 end) as ma
            		";

            this.Sumy2 = this.ViewerSum(sumy);

            // SumyC holds zeros in the same three-column order as the query result.
            this.SumyC = this.Tabl(0, 0.0M, 0.0M);
            this.Sumy2 = this.CoalesceT(this.Sumy2, this.SumyC);

            DrawString(this.ToString(this.Sumy2[0]), "font1", color, 860, 100);

            this.wn = this.Sumy2[1];
            this.ma = this.Sumy2[2];
            this.s = wn - ma;

            // Only one side of the balance is non-zero. For example, wn 500 and ma 200 give s 300,
            // so saldo_wn is 300 and saldo_ma is 0.
            this.saldo_wn = this.s > 0 ? this.s : 0;

            this.saldo_ma = this.s < 0 ? -this.s : 0;

            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

            DrawString(this.Format(this.wn, this.f), "font1", color, 210, 70, 1);

            DrawString(this.Format(this.ma, this.f), "font1", color, 360, 70, 1);

            DrawString(this.Format(this.saldo_wn, this.f), "font1", color, 540, 70, 1);
            DrawString(this.Format(this.saldo_ma, this.f), "font1", color, 690, 70, 1);
        }
    }
}
