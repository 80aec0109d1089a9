/*
 * Draws a financial summary panel in two steps: A00 sets fonts and colours, draws the grid lines,
 * the column headers and the record count, and A15 fills the PLN row with totals from an aggregate
 * query. A15 sets its fonts and colours again, so it does not depend on A00 having run first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse
{
  public class FP02 : AlgorBase
  {

    public void A00()
    {
      font = Tabl("Verdana", 12, 0);
      font1 = Tabl("Courier New", 10, 0);
      font2 = Tabl("Verdana", 10, 0);
      color = "0;0;0";
      color1 = "128;48;16";
      color2 = "48;128;16";

      il = RecCount();
      DrawLine(color1, 2, 10, 30, 800, 30);
      DrawLine(color1, 2, 10, 60, 800, 60);
      DrawLine(color1, 2, 10, 90, 800, 90);
      DrawString("PLN", "font1", color, 10, 40);
      DrawString("Wn", "font1", color, 170, 10);
      DrawString("Ma", "font1", color, 320, 10);
      DrawString("SW", "font1", color, 500, 10);
      DrawString("SM", "font1", color, 650, 10);
      DrawString("Ilość rekordów:", "font1", color, 850, 50);
      DrawString(ToString(il), "font1", color, 860, 70);
    }

    public void A13()
    {
      RefreshCounters();
    }


    public void A15()
    {
      font = Tabl("Verdana", 12, 0);
      font1 = Tabl("Courier New", 10, 0);
      font2 = Tabl("Verdana", 10, 0);
      color = "0;0;0";
      color1 = "128;48;16";
      color2 = "48;128;16";

      // Rows with opera 1 add kwota to wn and rows with opera 3 subtract it; opera 2 and 4 do the
      // same for ma, and any other opera adds nothing to either total.
      sumy =
            @"COUNT(1),
		sum(
			case when opera=1 then kwota
    	        	         when opera=3 then -kwota
                	else 0 end) as wn,
            	 	sum(
            		case when opera=2 then kwota
            			 when opera=4 then -kwota
            			 else 0 end) as ma
            		";
      var p_Sumy = ViewerSum(sumy);
      SumyC = Tabl(0, 0.00M, 0.00M);
      // When the sums come back empty, SumyC supplies a count of 0 and totals of 0.00.
      Sumy2 = CoalesceT(p_Sumy, SumyC);
      DrawString(ToString(Sumy2[0]), "font1", color, 860, 70);
      wn = Sumy2[1];
      ma = Sumy2[2];
      // Only one side of the balance is non-zero. For example, wn 100 and ma 250 give s = -150, so
      // saldo_wn is 0 and saldo_ma is 150.
      s = wn - ma;
      saldo_wn = (s > 0) ? s : 0;
      saldo_ma = (s < 0) ? -s : 0;
      // The format has three sections, for positive, negative and zero values, and zero prints as
      // 0.00.
      f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
      DrawString(Format(wn, f), "font1", color, 210, 40, 1);
      DrawString(Format(ma, f), "font1", color, 360, 40, 1);
      DrawString(Format(saldo_wn, f), "font1", color, 540, 40, 1);
      DrawString(Format(saldo_ma, f), "font1", color, 690, 40, 1);
    }

  }
}
