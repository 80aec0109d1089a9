/*
 * Draws a summary panel of totals. A00 sets fonts and colours, draws four horizontal rules, and
 * writes the row labels, column headings and a record-count caption. A15 sets the same fonts and
 * colours again, passes an SQL select-list fragment to ViewerSum, and writes the record count and
 * the totals into the cells that A00's layout frames. Both methods write the same inherited fields
 * (font, color, f and others), and neither method reads what the other one set.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP02 : AlgorBase
    {
        /// <summary>
        /// Draws only the static frame. It uses constant coordinates, so it produces the same
        /// output each time it is called.
        /// </summary>
        public void A00()
        {
            this.font = base.Tabl(new object[]
            {
                "Verdana",
                12,
                0
            });
            this.font1 = base.Tabl(new object[]
            {
                "Courier New",
                10,
                0
            });
            this.font2 = base.Tabl(new object[]
            {
                "Verdana",
                10,
                0
            });
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            // The rules at y 60, 90, 120 and 150 enclose three rows. Each row's label sits at y
            // 70, 100 or 130, and A15 draws its figures at those same heights.
            this.DrawLine(this.color1, 2, 10, 60, 800, 60);
            this.DrawLine(this.color1, 2, 10, 90, 800, 90);
            this.DrawLine(this.color1, 2, 10, 120, 800, 120);
            this.DrawLine(this.color1, 2, 10, 150, 800, 150);
            this.DrawString("PLN", "font1", this.color, 10, 70);
            this.DrawString("$$", "font1", this.color, 10, 100);
            this.DrawString("PB", "font1", this.color, 10, 130);
            // The headings sit at x 170, 320, 500 and 650. A15 draws the matching values at x 210,
            // 360, 540 and 690, one under each heading.
            this.DrawString("Wn", "font1", this.color, 170, 40);
            this.DrawString("Ma", "font1", this.color, 320, 40);
            this.DrawString("SW", "font1", this.color, 500, 40);
            this.DrawString("SM", "font1", this.color, 650, 40);
            // Uses the three-section .NET custom format: the first section is for positive values,
            // the second for negative values with a leading minus, and the third prints 0.00 for
            // zero.
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            // This caption sits above the spot at (860, 100) where A15 writes the COUNT(1) result.
            this.DrawString("Ilość rekordów:", "font1", this.color, 850, 80);
        }
        /// <summary>
        /// Computes and draws the figures. It does not read any field that A00 set, so it can run
        /// without A00.
        /// </summary>
        public void A15()
        {
            this.font = base.Tabl(new object[]
            {
                "Verdana",
                12,
                0
            });
            this.font1 = base.Tabl(new object[]
            {
                "Courier New",
                10,
                0
            });
            this.font2 = base.Tabl(new object[]
            {
                "Verdana",
                10,
                0
            });
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";
            // Asks for seven columns. The first is a row count. The next six are signed sums that
            // skip rows where sd is 'BO': operations 1 and 2 add, operations 3 and 4 subtract.
            // They cover kwota where poza_bil is false, then kwotaw where poza_bil is false, then
            // kwota where poza_bil is true.
            this.sumy = "COUNT(1),\r\n            \t\tsum(\r\n            \t\t\tcase when poza_bil=false and opera=1 and sd<>'BO' then kwota\r\n            \t\t    \twhen  poza_bil=false and opera=3 and sd<>'BO' then -kwota\r\n                    \t\telse 0 end) as wn,\r\n            \t \tsum(\r\n            \t\t\tcase when  poza_bil=false and  opera=2 and sd<>'BO' then kwota\r\n            \t\t\twhen  poza_bil=false and  opera=4 and sd<>'BO' then -kwota\r\n            \t\t\telse 0 end) as ma,\r\n            \t\tsum(\r\n            \t\t\tcase when  poza_bil=false and opera=1 and sd<>'BO' then kwotaw\r\n            \t\t    \twhen  poza_bil=false and opera=3 and sd<>'BO' then -kwotaw\r\n                    \t\telse 0 end) as wnw,\r\n            \t \tsum(\r\n            \t\t\tcase when  poza_bil=false and opera=2 and sd<>'BO' then kwotaw\r\n            \t\t\twhen  poza_bil=false and opera=4 and sd<>'BO' then -kwotaw\r\n            \t\t\telse 0 end) as maw,\r\n            \t\tsum(\r\n            \t\t\tcase when poza_bil=true and opera=1 and sd<>'BO' then kwota\r\n            \t\t    \twhen  poza_bil=true and opera=3 and sd<>'BO' then -kwota\r\n                    \t\telse 0 end) as wn,\r\n            \t \tsum(\r\n            \t\t\tcase when  poza_bil=true and  opera=2 and sd<>'BO' then kwota\r\n            \t\t\twhen  poza_bil=true and  opera=4 and sd<>'BO' then -kwota\r\n            \t\t\telse 0 end) as ma\r\n            \t\t";
            object viewerSums = this.ViewerSum(this.sumy);
            // Holds seven default values, an integer 0 and six decimal zeros, in the same order as
            // the columns of sumy. This lets CoalesceT pair each default with a result column by
            // position.
            this.SumyC = base.Tabl(new object[]
            {
                0,
                decimal.Zero,
                decimal.Zero,
                decimal.Zero,
                decimal.Zero,
                decimal.Zero,
                decimal.Zero
            });
            this.Sumy2 = this.CoalesceT(viewerSums, this.SumyC);
            // Index 0 is the COUNT(1) column, drawn under the record-count caption.
            this.DrawString(this.ToString(this.Sumy2[0]), "font1", this.color, 860, 100);
            this.wn = this.Sumy2[1];
            this.ma = this.Sumy2[2];
            this.wnw = this.Sumy2[3];
            this.maw = this.Sumy2[4];
            this.wnpb = this.Sumy2[5];
            this.mapb = this.Sumy2[6];
            // Each balance lands on one side only. For example, wn 150 and ma 200 give s = -50, so
            // saldo_wn is 0 and saldo_ma is 50. When both sides are equal, both saldo fields are
            // 0.
            this.s = this.wn - this.ma;
            this.sw = this.wnw - this.maw;
            this.spb = this.wnpb - this.mapb;
            this.saldo_wn = this.s > 0 ? this.s : 0;
            this.saldo_ma = this.s < 0 ? -this.s : 0;
            this.saldo_wnw = this.sw > 0 ? this.sw : 0;
            this.saldo_maw = this.sw < 0 ? -this.sw : 0;
            this.saldo_wnpb = this.spb > 0 ? this.spb : 0;
            this.saldo_mapb = this.spb < 0 ? -this.spb : 0;
            this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            // Row y 70 shows the kwota sums where poza_bil is false, row 100 the kwotaw sums, and
            // row 130 the kwota sums where poza_bil is true.
            this.DrawString(this.Format(this.wn, this.f), "font1", this.color, 210, 70, 1);
            this.DrawString(this.Format(this.ma, this.f), "font1", this.color, 360, 70, 1);
            this.DrawString(this.Format(this.saldo_wn, this.f), "font1", this.color, 540, 70, 1);
            this.DrawString(this.Format(this.saldo_ma, this.f), "font1", this.color, 690, 70, 1);
            this.DrawString(this.Format(this.wnw, this.f), "font1", this.color, 210, 100, 1);
            this.DrawString(this.Format(this.maw, this.f), "font1", this.color, 360, 100, 1);
            this.DrawString(this.Format(this.saldo_wnw, this.f), "font1", this.color, 540, 100, 1);
            this.DrawString(this.Format(this.saldo_maw, this.f), "font1", this.color, 690, 100, 1);
            this.DrawString(this.Format(this.wnpb, this.f), "font1", this.color, 210, 130, 1);
            this.DrawString(this.Format(this.mapb, this.f), "font1", this.color, 360, 130, 1);
            this.DrawString(this.Format(this.saldo_wnpb, this.f), "font1", this.color, 540, 130, 1);
            this.DrawString(this.Format(this.saldo_mapb, this.f), "font1", this.color, 690, 130, 1);
        }
    }
}
