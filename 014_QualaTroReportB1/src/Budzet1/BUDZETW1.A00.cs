/*
 * Runs step 90 and header 91 on raportShort, zeroes nine counters and nine tables, then sorts one
 * table picked by nn.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.Budzet1
{
	using System.Diagnostics.CodeAnalysis;


	public partial class BUDZETW1 : QualaTro.Algor.ReportBase
	{

		public void A00()
		{
			selekcja=true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);


			// Every counter and table is zeroed before the sort below.
			lp_0=0;
			lp_1=0;
			lp_2=0;
			lp_3=0;
			lp_4=0;
			lp_5=0;
			lp_6=0;
			lp_7=0;
			lp_8=0;
			t0=SqlZerujT(t0);
			t1=SqlZerujT(t1);
			t2=SqlZerujT(t2);
			t3=SqlZerujT(t3);
			t4=SqlZerujT(t4);
			t5=SqlZerujT(t5);
			t6=SqlZerujT(t6);
			t7=SqlZerujT(t7);
			t8=SqlZerujT(t8);

			// Example: nn=1 gives n0=8, which sorts t1, and nn=8 gives n0=1, which sorts t8. Each
			// lower n0 adds two to the order argument and puts one more value at the front of the
			// cumulation list.
			n0=9-nn;
			switch ((int)n0){
			case 8:
				TOrder=Tabl(12);
				TKumul=Tabl(0);
				SqlSorti("t1",TOrder,TKumul,n0);
				break;
			case 7:
				TOrder=Tabl(14);
				TKumul=Tabl(3,0);
				SqlSorti("t2",TOrder,TKumul,n0);
				break;
			case 6:
				TOrder=Tabl(16);
				TKumul=Tabl(8,3,0);
				SqlSorti("t3",TOrder,TKumul,n0);
				break;
			case 5:
				TOrder=Tabl(18);
				TKumul=Tabl(11,8,3,0);
				SqlSorti("t4",TOrder,TKumul,n0);
				break;
			case 4:
				TOrder=Tabl(20);
				TKumul=Tabl(14,11,8,3,0);
				SqlSorti("t5",TOrder,TKumul,n0);
				break;
			case 3:
				TOrder=Tabl(22);
				TKumul=Tabl(17,14,11,8,3,0);
				SqlSorti("t6",TOrder,TKumul,n0);
				break;
			case 2:
				TOrder=Tabl(24);
				TKumul=Tabl(20,17,14,11,8,3,0);
				SqlSorti("t7",TOrder,TKumul,n0);
				break;
			case 1:
				TOrder=Tabl(26);
				TKumul=Tabl(23,20,17,14,11,8,3,0);
				SqlSorti("t8",TOrder,TKumul,n0);
				break;
			default:
				// Any other n0 sorts nothing and only sets x to 1.
				x=1;
				break;
			}
		}
	}
}
