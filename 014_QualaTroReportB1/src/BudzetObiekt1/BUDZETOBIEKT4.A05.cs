/*
 * Prints the closing balance block of a department report through DruP, then zeroes the amounts it
 * has just printed. The value of idfirm picks the layout. For "PEC" it prints only categories R, M
 * and P. Otherwise it adds a sales line and categories S, K and O, and prints each analytic total
 * as a pair of rows: one with "S" and the _s fields, one with "K" and the cost fields. Both
 * layouts run in the same order: cost total, pd_ categories, plan total, md_ categories, report
 * total, wd_ categories, execution total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
	public partial class BUDZETOBIEKT4 : ReportBase
	{

		/// <summary>
		/// Reads amounts the instance already holds, so they must be set before the call; most of
		/// them are zeroed here once printed.
		/// </summary>
		public void A05() 
		{
//  Bilans przychodów i kosztów 
			if (this.idfirm == "PEC") 
			{
//   Przychody		(obiekt=3.1)		Plan											   
				{
					DruP("p31", dzial, "", "", "Plan całkowity : Koszty", "", "", "", "", dzPlan, "");

					// Each category is zeroed right after its own line, so a second call without
					// newly stored amounts prints zero for it.
					DruP(pg, "R", "", "", "Robocizna", "", "", "", pd_r, "==", "");
					pd_r = 0m;

					DruP(pg, "M", "", "", "Materiał", "", "", "", pd_m, "==", "");
					pd_m = 0m;
					
					DruP(pg, "P", "", "", "Usługi obce", "", "", "", pd_p, "==", "");
					pd_p = 0m;
					
					// Unlike the category lines, total lines pass "K" and three separate fields
					// instead of one amount and "==".
					DruP("p31", dzial, "", "", "Plan           analit.razem", "", "K", dzPlan_pm, dzPlan_bm, dzPlan_rm, "");
					DruP(pg, "R", "", "", "Robocizna", "", "", "", md_r, "==", "");
					md_r = 0m;

					DruP(pg, "M", "", "", "Materiał", "", "", "", md_m, "==", "");
					md_m = 0m;
					
					DruP(pg, "P", "", "", "Usługi obce", "", "", "", md_p, "==", "");
					md_p = 0m;
					
					DruP("p31", dzial, "", "", "Meldunek   analit.razem", "", "K", dzMeld_pm, dzMeld_bm, dzMeld_rm, "");
					DruP(pg, "R", "", "", "Robocizna", "", "", "", wd_r, "==", "");
					wd_r = 0m;

					DruP(pg, "M", "", "", "Materiał", "", "", "", wd_m, "==", "");
					wd_m = 0m;
					
					DruP(pg, "P", "", "", "Usługi obce", "", "",  "", wd_p, "==", "");
					wd_p = 0m;

					DruP("p32", dzial, "", "", "Wykonanie analit.razem", "", "K", dzWyko_pm, dzWyko_bm, dzWyko_rm, "");
				}
				
			}
			else 
			{
//   Przychody		(obiekt=3.1)		Plan											   

				DruP("p31", dzial, "", "", "Plan całkowity : Sprzedaż", "", "", "", "", dzPlan_s, "");

				DruP("p31", dzial, "", "", "Plan całkowity : Koszty", "", "", "", "", dzPlan, "");

				DruP(pg, "R", "", "", "Robocizna", "", "", "", pd_r, "==", "");
				pd_r = 0m;

				DruP(pg, "M", "", "", "Materiał", "", "", "", pd_m, "==", "");
				pd_m = 0m;

				DruP(pg, "S", "", "", "Sprzęt", "", "", "", pd_s, "==", "");
				pd_s = 0m;

				DruP(pg, "P", "", "", "Usługi obce", "", "", "", pd_p, "==", "");
				pd_p = 0m;

				DruP(pg, "K", "", "", "Koszty pozostałe", "", "", "", pd_k, "==", "");
				pd_k = 0m;

				DruP(pg, "O", "", "", "Koszty ogólne", "", "", "", pd_o, "==", "");
				pd_o = 0m;

				DruP("p31", dzial, "", "", "Plan           analit.razem", "", "S", dzPlan_pm_s, dzPlan_bm_s, dzPlan_rm_s, "");
				
				
				
				// The empty label makes this "K" row the cost half of the plan total, printed
				// under the "S" row above it.
				DruP("p31", dzial, "", "", "", "", "K", dzPlan_pm, dzPlan_bm, dzPlan_rm, "");

				DruP(pg, "R", "", "", "Robocizna", "", "", "", md_r, "==", "");
				md_r = 0m;

				DruP(pg, "M", "", "", "Materiał", "", "", "", md_m, "==", "");
				md_m = 0m;

				DruP(pg, "S", "", "", "Sprzęt", "", "", "", md_s, "==", "");
				md_s = 0m;
					
				DruP(pg, "P", "", "", "Usługi obce", "", "", "", md_p, "==", "");
				md_p = 0m;

				DruP(pg, "K", "", "", "Koszty pozostałe", "", "", "", md_k, "==", "");
				md_k = 0m;

				DruP(pg, "O", "", "", "Koszty ogólne", "", "", "", md_o, "==", "");
				md_o = 0m;

				DruP("p31", dzial, "", "", "Meldunek   analit.razem", "", "S", dzMeld_pm_s, dzMeld_bm_s, dzMeld_rm_s, "");



				// Second half of the report total, with the cost fields.
				DruP("p31", dzial, "", "", "", "", "K", dzMeld_pm, dzMeld_bm, dzMeld_rm, "");

				DruP(pg, "R", "", "", "Robocizna", "", "", "", wd_r, "==", "");
				wd_r = 0m;

				DruP(pg, "M", "", "", "Materiał", "", "", "", wd_m, "==", "");
				wd_m = 0m;

				DruP(pg, "S", "", "", "Sprzęt", "", "", "", wd_s, "==", "");
				wd_s = 0m;

				DruP(pg, "P", "", "", "Usługi obce", "", "", "", wd_p, "==", "");
				wd_p = 0m;

				DruP(pg, "K", "", "", "Koszty pozostałe", "", "", "", wd_k, "==", "");
				wd_k = 0m;

				DruP(pg, "O", "", "", "Koszty ogólne", "", "", "", wd_o, "==", "");
				wd_o = 0m;


				DruP("p32", dzial, "", "", "Wykonanie analit.razem", "", "S", dzWyko_pm_s, dzWyko_bm_s, dzWyko_rm_s, "");
				
				// Second half of the execution total, with the cost fields.
				DruP("p32", dzial, "", "", "", "", "K", dzWyko_pm, dzWyko_bm, dzWyko_rm, "");
			}

			// The totals are zeroed only after both branches, because each branch reads them in
			// its total lines; zeroing them earlier would print zeros.
			dzPlan = 0m;
			dz_Plan_s = 0m;
			dzPlan_pm = 0m;
			dzPlan_bm = 0m;
			dzPlan_rm = 0m;
			dzMeld_pm = 0m;
			dzMeld_bm = 0m;
			dzMeld_rm = 0m;
			dzWyko_pm = 0m;
			dzWyko_bm = 0m;
			dzWyko_rm = 0m;
			dzPlan_pm_s = 0m;
			dzPlan_bm_s = 0m;
			dzPlan_rm_s = 0m;
			dzMeld_pm_s = 0m;
			dzMeld_bm_s = 0m;
			dzMeld_rm_s = 0m;
			dzWyko_pm_s = 0m;
			dzWyko_bm_s = 0m;
			dzWyko_rm_s = 0m;
		}

	}
}
