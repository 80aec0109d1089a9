/*
 * Places pairs of TT strings in columns of three rows, 20 apart; A22 resets the column offset.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
namespace QualaTro.Algor.F1.AvKsiegowosc{
    public partial class KP10A:AlgorBase
    {
		public void A21()
		{	licz+=1; y+=20; znaki=TT[0]+" "+TT[1];
			DrawString(znaki,"font2",color5,150+x,450+y);
			// After the third row, y and licz restart and x shifts the next column 160 right.
			if (licz==3){licz=0;y=0;x+=160;}
		}
		public void A22()
		{	x=0;
		}
    }
}
