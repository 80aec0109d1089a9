/*
 * Prints the "p03" Ogółem row via DruP, picking its four numeric columns by n_uklad; other values
 * print nothing.
 */
using System.Data.OleDb;
using System.Web;
using System.Linq.Expressions;

using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan {
	public partial class FASK01:ReportBase {
		public void A04() {
			if(n_uklad==1) {
				// Zero r_3 yields price 0 rather than dividing; r_5=12, r_3=4 gives 3.
				if(r_3==0) {
					cena1=0;
				} else {
					cena1=Round(r_5/r_3, 2);
				}
				DruP("p03", "Ogółem", "", "", r_3, cena1, r_5, r_6);
			} else if(n_uklad==2) {
				DruP("p03", "Ogółem", "", "", r_3, r_5, r_6, r_6-r_5);
			} else if(n_uklad==3) {
				if(r_3==0) {
					cena2n=0;
				} else {
					cena2n=Round(r_6/r_3, 2);
				}
				DruP("p03", "Ogółem", "", "", r_3, cena2n, r_5, r_6);
			} else if(n_uklad==4) {
				// Like layout 2, but with r_4 instead of r_5.
				DruP("p03", "Ogółem", "", "", r_3, r_4, r_6, r_6-r_4);
			}
		}
	}
}
