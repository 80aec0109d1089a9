/*
 * Draws a summary panel of debit and credit totals, with one row in PLN and one in $$. A00 sets
 * fonts and colours, then draws the static grid: three lines, row labels, column headers and a
 * record-count caption. A15 sums the viewer's rows, turns the two totals into a one-sided balance
 * and writes the figures into that grid. The rows at y 70 and 100 line up with the PLN and $$
 * labels drawn in A00. A13 only refreshes counters.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP03 : AlgorBase
    {
        public void A00()
        {
            this.font = Tabl(new object[] { "Verdana", 12, 0 });
            this.font1 = Tabl(new object[] { "Courier New", 10, 0 });
            this.font2 = Tabl(new object[] { "Verdana", 10, 0 });
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";

            // These horizontal rules sit at y 60, 90 and 120, so they frame the two value rows at
            // y 70 and 100.
            DrawLine(this.color1, 2, 10, 60, 800, 60);
            DrawLine(this.color1, 2, 10, 90, 800, 90);
            DrawLine(this.color1, 2, 10, 120, 800, 120);

            DrawString("PLN", "font1", this.color, 10, 70);
            DrawString("$$", "font1", this.color, 10, 100);
            DrawString("Wn", "font1", this.color, 170, 40);
            DrawString("Ma", "font1", this.color, 320, 40);
            DrawString("SW", "font1", this.color, 500, 40);
            DrawString("SM", "font1", this.color, 650, 40);

            // The three sections format positive, negative and zero values. Zero prints as 0.00,
            // and the spaces group the digits in threes.
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            DrawString("Ilość rekordów:", "font1", this.color, 850, 80);
        }


        public void A13()
        {
            RefreshCounters();
        }


        public void A15()
        {
            this.font = Tabl(new object[] { "Verdana", 12, 0 });
            this.font1 = Tabl(new object[] { "Courier New", 10, 0 });
            this.font2 = Tabl(new object[] { "Verdana", 10, 0 });
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            // Rows whose sd matches KP via ~, or equals BP, add to wn. Every other row adds to ma.
            // Rows with a null sd meet neither condition, so they add to neither. The wnw and maw
            // columns repeat this on kwotaw.
            this.sumy = " COUNT(1),\r\n            \t\t\tsum(case when sd~'KP' or sd='BP' then kwota\r\n            \t         \t\telse 0 end) as wn,\r\n            \t\t\t sum(case when sd!~'KP' and sd<>'BP' then kwota\r\n            \t        \t\telse 0 end) as ma,\r\n            \t\t\tsum(case when sd~'KP' or sd='BP' then kwotaw\r\n            \t         \t\telse 0 end) as wnw,\r\n            \t\t\t sum(case when sd!~'KP' and sd<>'BP' then kwotaw\r\n            \t        \t\telse 0 end) as maw\r\n            \t\t ";

            dynamic Sumy1 = ViewerSum(this.sumy);
            // If the sum query gives nulls, these zeroes fill in, so the count and the four totals
            // are always numbers.
            this.SumyC = Tabl(new object[] { 0, 0m, 0m, 0m, 0m });
            this.Sumy2 = CoalesceT(Sumy1, this.SumyC);
            DrawString(ToString(this.Sumy2[0]), "font1", this.color, 860, 100);
            this.wn = this.Sumy2[1];
            this.ma = this.Sumy2[2];
            this.wnw = this.Sumy2[3];
            this.maw = this.Sumy2[4];
            // The balance goes to one side only. For example, wn 500 and ma 800 give s = -300, so
            // saldo_wn is 0 and saldo_ma is 300.
            this.s = this.wn - this.ma;
            this.sw = this.wnw - this.maw;
            this.saldo_wn = this.s > 0 ? this.s : 0;
            this.saldo_ma = this.s < 0 ? -this.s : 0;
            this.saldo_wnw = this.sw > 0 ? this.sw : 0;
            this.saldo_maw = this.sw < 0 ? -this.sw : 0;
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            DrawString(this.Format(this.wn, this.f), "font1", this.color, 210, 70, 1);
            DrawString(this.Format(this.ma, this.f), "font1", this.color, 360, 70, 1);
            DrawString(this.Format(this.saldo_wn, this.f), "font1", this.color, 540, 70, 1);
            DrawString(this.Format(this.saldo_ma, this.f), "font1", this.color, 690, 70, 1);
            DrawString(this.Format(this.wnw, this.f), "font1", this.color, 210, 100, 1);
            DrawString(this.Format(this.maw, this.f), "font1", this.color, 360, 100, 1);
            DrawString(this.Format(this.saldo_wnw, this.f), "font1", this.color, 540, 100, 1);
            DrawString(this.Format(this.saldo_maw, this.f), "font1", this.color, 690, 100, 1);
        }
    }
}
