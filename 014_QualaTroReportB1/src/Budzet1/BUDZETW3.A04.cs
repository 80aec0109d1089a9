/*
 * Passes the closing fuel, depreciation and other-cost rows and their total to DruY, using month
 * and cumulative sums plus columns 2 to 7 of tallpal and tallpoz; when kontrola is set, it also
 * starts a new page and queries postings for a control listing.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZETW3 : ReportBase
	{
		public void A04()
		{
			DruY("p01", "", "paliwo", "", sum_all_mc_pal, sum_all_narast_pal, tallpal[2], tallpal[3], tallpal[4], tallpal[5], tallpal[6], tallpal[7]);
			DruY("p01", "", "amortyzacja", "", sum_all_mc_amo, sum_all_narast_amo, "", "", "", "", "", "");
			DruY("p01", "", "pozostełe", "", sum_all_mc_resz, sum_all_narast_resz, tallpoz[2], tallpoz[3], tallpoz[4], tallpoz[5], tallpoz[6], tallpoz[7]);
			all_mc = sum_all_mc_pal + sum_all_mc_amo + sum_all_mc_resz;
			all_narast = sum_all_narast_pal + sum_all_narast_amo + sum_all_narast_resz;
			// The period columns add only fuel and other, because the depreciation row passes
			// empty strings there.
			DruY("p03", "", "Razem:", "", all_mc, all_narast, tallpal[2] + tallpoz[2], tallpal[3] + tallpoz[3], tallpal[4] + tallpoz[4], tallpal[5] + tallpoz[5], tallpal[6] + tallpoz[6], tallpal[7] + tallpoz[7]);
			if (kontrola)
			{
				kontrola_nag = false;
				NowaStrona();
				// Selects postings in the year-month range, compared as pairs, whose account
				// begins with a plan account that has both budget fields set, but whose eight sub
				// fields are all null or empty.
				s2 = "select sd,ndowo,kb,nr_rap,d.konto from ks_dekret d\r\n            \t\t\tleft join ks_plan_kont pk on POSITION(pk.konto in d.konto)=1\r\n            \t\t\twhere pk.budzet_wersja is not null and pk.budzet_strona_wm is not null\r\n            \t\t\tand (d.rok,d.mc) between (:arok,:amc) and (:brok,:bmc)\r\n            \t\t\tand coalesce(coalesce(d.sub1,d.sub2,d.sub3,d.sub4,d.sub5,d.sub6,d.sub7,d.sub8),'')='' order by konto,sd,ndowo\r\n            \t\t\t";
				SqlSetCommand(s2);
				SqlAddParameter("arok", roka);
				SqlAddParameter("amc", mca);
				SqlAddParameter("brok", rokb);
				SqlAddParameter("bmc", mcb);
				SqlOpenQuery();
				TOrder = Tabl(0);
				TKumul = Tabl(0);
				SqlSorti("t2", TOrder, TKumul, 21);
			}
		}
	}
}
