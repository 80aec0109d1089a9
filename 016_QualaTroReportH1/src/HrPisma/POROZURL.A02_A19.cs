/*
 * A02 increments lp; A19 advances p by five per line and draws "STR" at each new p.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
namespace QualaTro.Report.H1.HrPisma
{
    public partial class POROZURL:ReportBase
	{
		public void A02()
		{
       lp= lp + 1;
		}
		public void A19()
		{
        // A linie of zero or less skips the loop and leaves p unchanged.
        for(int @as = 1;@as <= linie;@as = @as + 1){
        p= p + 5;
		Draw(this,"STR","","Courier New",10,0,0,0,0,0,p,0);
		}
		}
	}
}//namespace
