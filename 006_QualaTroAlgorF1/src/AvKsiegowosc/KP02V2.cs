/*
 * Draws a two-row debit/credit summary panel through drawing and query helpers inherited from
 * AlgorBase. A00 sets fonts and colours, rules three horizontal lines and places the row labels,
 * column headers and record count. A15 sums the amount columns with a SQL select list, nets debits
 * against credits into balances, and prints the values into the cells A00 laid out. Each method
 * assigns its own fonts, colours and format string.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP02V2 : AlgorBase
    {
        /// <summary>
        /// Only the static frame is drawn here: rules at y 60, 90 and 120, the two row labels at x
        /// 10, and the four column headers at y 40.
        /// </summary>
        public void A00()
        {
            this.font = this.Tabl("Verdana", 12, 0);
            this.font1 = this.Tabl("Courier New", 10, 0);
            this.font2 = this.Tabl("Verdana", 10, 0);
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            this.il = this.RecCount();
            this.DrawLine(this.color1, 2, 10, 60, 800, 60);
            this.DrawLine(this.color1, 2, 10, 90, 800, 90);
            this.DrawLine(this.color1, 2, 10, 120, 800, 120);
            this.DrawString("PLN", "font1", this.color, 10, 70);
            this.DrawString("$$", "font1", this.color, 10, 100);
            this.DrawString("Wn", "font1", this.color, 170, 40);
            this.DrawString("Ma", "font1", this.color, 320, 40);
            this.DrawString("SW", "font1", this.color, 500, 40);
            this.DrawString("SM", "font1", this.color, 650, 40);
            // The format has three sections: positive values, negative values with a leading
            // minus, and zero printed as 0.00.
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            this.DrawString("Ilość rekordów:", "font1", this.color, 850, 80);
            this.DrawString(this.ToString(this.il), "font1", this.color, 860, 100);
        }

        public void A15()
        {
            this.font = this.Tabl("Verdana", 12, 0);
            this.font1 = this.Tabl("Courier New", 10, 0);
            this.font2 = this.Tabl("Verdana", 10, 0);
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            // Opera 1 and 2 add the amount to debit or credit, and opera 3 and 4 subtract it. Rows
            // with sd equal to 'BO' add 0 to every sum but still count in COUNT(1).
            this.sumy = @"COUNT(1),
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
            var sum = this.ViewerSum(this.sumy);
            // SumyC holds one zero per selected column, in the same order as the query, and is
            // passed to CoalesceT with the result.
            this.SumyC = this.Tabl(0, 0m, 0m, 0m, 0m);
            this.Sumy2 = this.CoalesceT(sum, this.SumyC);
            // The query's row count is drawn at 860,100, the spot where A00 prints RecCount.
            this.DrawString(this.ToString(this.Sumy2[0]), "font1", this.color, 860, 100);
            this.wn = this.Sumy2[1];
            this.ma = this.Sumy2[2];
            this.wnw = this.Sumy2[3];
            this.maw = this.Sumy2[4];
            // The net amount goes to exactly one balance column. For example, wn 150 and ma 200
            // give s = -50, so saldo_wn is 0 and saldo_ma is 50. When s is 0, both are 0.
            this.s = this.wn - this.ma;
            this.sw = this.wnw - this.maw;
            this.saldo_wn = this.s > 0 ? this.s : 0;
            this.saldo_ma = this.s < 0 ? -this.s : 0;
            this.saldo_wnw = this.sw > 0 ? this.sw : 0;
            this.saldo_maw = this.sw < 0 ? -this.sw : 0;
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            // Row y 70, labelled PLN, shows the kwota totals. Row y 100, labelled $$, shows the
            // kwotaw totals.
            this.DrawString(this.Format(this.wn, this.f), "font1", this.color, 210, 70, 1);
            this.DrawString(this.Format(this.ma, this.f), "font1", this.color, 360, 70, 1);
            this.DrawString(this.Format(this.saldo_wn, this.f), "font1", this.color, 540, 70, 1);
            this.DrawString(this.Format(this.saldo_ma, this.f), "font1", this.color, 690, 70, 1);
            this.DrawString(this.Format(this.wnw, this.f), "font1", this.color, 210, 100, 1);
            this.DrawString(this.Format(this.maw, this.f), "font1", this.color, 360, 100, 1);
            this.DrawString(this.Format(this.saldo_wnw, this.f), "font1", this.color, 540, 100, 1);
            this.DrawString(this.Format(this.saldo_maw, this.f), "font1", this.color, 690, 100, 1);
        }
    }
}
