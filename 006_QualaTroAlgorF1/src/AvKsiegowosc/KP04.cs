/*
 * Draws a two-row totals panel. A00 sets fonts and colours, draws rules, row labels, column
 * headers and a record-count caption. A15 sets the same fonts and colours, gets a record count and
 * Wn/Ma sums over kwota and kwotaw from ViewerSum, and writes them with their balances into those
 * rows.
 */
using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP04 : AlgorBase
    {

        // *** Obiekt na podglądzie *** //
        public void A00()
        {
            this.font = Tabl("Verdana", 12, 0);
            this.font1 = Tabl("Courier New", 10, 0);
            this.font2 = Tabl("Verdana", 10, 0);
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";

            // Rules at y 60, 90 and 120 frame the PLN row (text at y 70) and the $$ row (text at y
            // 100).
            DrawLine(color1, 2,10,60,800,60);
            DrawLine(color1, 2,10,90, 800,90);
            DrawLine(color1, 2,10,120,800,120);
	
            DrawString("PLN","font1",color,10,70);
            DrawString("$$","font1",color,10,100);
            DrawString("Wn","font1",color,170,40);
            DrawString("Ma","font1",color,320,40);
            DrawString("SW","font1",color,500,40);
            DrawString("SM","font1",color,650,40);

            f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            DrawString("Ilość rekordów:","font1",color,850,80);

        }//F

        // *** SUMA *** //
        public void A15()
        {
            this.font = Tabl("Verdana",12,0);
            this.font1 = Tabl("Courier New",10,0);
            this.font2 = Tabl("Verdana",10,0);
            this.color = "0;0;0";
            this.color1 = "128;48;16";
            this.color2 = "48;128;16";

            // Sumy2 is indexed by this column order: count, wn, ma, wnw, maw. Rows whose sd
            // matches 'KP' by the ~ regex operator or equals 'BP' go to the Wn side, all others to
            // Ma.
            var sumy=" COUNT(1),\r\n            \t\t\tsum(case when sd~'KP' or sd='BP' then kwota\r\n            \t         \t\telse 0 end) as wn,\r\n            \t\t\t sum(case when sd!~'KP' and sd<>'BP' then kwota\r\n            \t        \t\telse 0 end) as ma,\r\n            \t\t\tsum(case when sd~'KP' or sd='BP' then kwotaw\r\n            \t         \t\telse 0 end) as wnw,\r\n            \t\t\t sum(case when sd!~'KP' and sd<>'BP' then kwotaw\r\n            \t        \t\telse 0 end) as maw\r\n            \t\t ";

            var suma = ViewerSum(sumy);
            // Fallback row of the same shape: a zero count and four decimal zeros.
            SumyC = Tabl(0, 0m, 0m, 0m, 0m );

           Sumy2 = CoalesceT(suma, SumyC);
           DrawString(ToString(Sumy2[0]),"font1",color,860,100);
            
            wn = Sumy2[1];
            ma = Sumy2[2];
            wnw =Sumy2[3];
            maw=Sumy2[4];

            s = wn - ma;
            sw = wnw - maw;

            // Only the larger side keeps a balance: wn 500 and ma 800 give s = -300, so saldo_wn 0
            // and saldo_ma 300.
            saldo_wn = (s > 0) ? s : 0;
            saldo_ma = (s < 0) ? -s : 0;
            saldo_wnw = (sw > 0) ? sw : 0;
            saldo_maw = (sw < 0) ? -sw : 0;

            // Pattern sections are positive; negative; zero, so zero prints as 0.00.
            f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            // x positions line up under the Wn, Ma, SW and SM headers drawn by A00.
            DrawString(Format(wn, f), "font1", color, 210, 70, 1);
            DrawString(Format(ma, f), "font1", color, 360, 70, 1);
            DrawString(Format(saldo_wn, f), "font1", color, 540, 70, 1) ;
            DrawString(Format(saldo_ma, f), "font1", color, 690, 70, 1);
            DrawString(Format(wnw, f), "font1", color, 210, 100, 1);
            DrawString(Format(maw, f), "font1", color, 360, 100, 1);
            DrawString(Format(saldo_wnw, f), "font1", color, 540, 100, 1);
            DrawString(Format(saldo_maw, f), "font1", color, 690, 100, 1);

        }//F
            
    }//C

}//N
