/*
 * Prints one report line for the amount gathered in w_mpk under the one-letter category in n_mpk,
 * and adds that amount to running totals chosen by PMW. The method then clears w_mpk and n_mpk, so
 * each call consumes the pending category.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
	public partial class BUDZETOBIEKT4 : ReportBase
	{
		public void A02() {
			// A zero amount skips printing and all totals, but the reset at the end still runs.
			if ((w_mpk) != 0M)
			{
				// Category E is printed without the "==" argument and adds to no totals; it only
				// sets e_1.
				if (n_mpk == "E")
				{
					this.DruP(pg,n_mpk,"","",
					"Sprzedaż","","","",w_mpk,"","");
					e_1 = true;
				}
				if (n_mpk == "R")
				{
					this.DruP(pg,n_mpk,"","","Robocizna bezpośrednia","","","",w_mpk,"==","");
					// PMW picks the pair of totals; any value other than P, M or W prints the line
					// but adds nothing. Example: w_mpk 150 with PMW "M" adds 150 to both md_r and
					// mf_r.
					if (PMW == "P")
					{
						pd_r += w_mpk;
						pf_r += w_mpk;
					}
					else if (PMW == "M")
					{
						md_r += w_mpk;
						mf_r += w_mpk;
					}
					else if (PMW == "W")
					{
						wd_r += w_mpk;
						wf_r += w_mpk;
					}
					// r_1 is set whenever an R line is printed, whatever PMW holds.
					r_1 = true;
				}
				if (n_mpk == "M")
				{
					this.DruP(pg,n_mpk,"","","Materiały","","","",w_mpk,"==","");
					if (PMW == "P")
					{
						pd_m += w_mpk;
						pf_m += w_mpk;
					}
					else if (PMW == "M")
					{
						md_m += w_mpk;
						mf_m += w_mpk;
					}
					else if (PMW == "W")
					{
						wd_m += w_mpk;
						wf_m += w_mpk;
					}
					m_1 = true;
				}
				if (n_mpk == "S")
				{
					this.DruP(pg,n_mpk,"","","Sprzęt","","","",w_mpk,"==","");
					if (PMW == "P")
					{
						pd_s += w_mpk;
						pf_s += w_mpk;
					}
					else if (PMW == "M")
					{
						md_s += w_mpk;
						mf_s += w_mpk;
					}
					else if (PMW == "W")
					{
						wd_s += w_mpk;
						wf_s += w_mpk;
					}
					s_1 = true;
				}
				if (n_mpk == "P")
				{
					this.DruP(pg,n_mpk,"","","Usługi obce","","","",w_mpk,"==","");
					if (PMW == "P")
					{
						pd_p += w_mpk;
						pf_p += w_mpk;
					}
					else if (PMW == "M")
					{
						md_p += w_mpk;
						mf_p += w_mpk;
					}
					else if (PMW == "W")
					{
						wd_p += w_mpk;
						wf_p += w_mpk;
					}
					p_1 = true;
				}
				if (n_mpk == "K")
				{
					this.DruP(pg,n_mpk,"","","Koszty pozostałe","","","",w_mpk,"==","");
					if (PMW == "P")
					{
						pd_k += w_mpk;
						pf_k += w_mpk;
					}
					else if (PMW == "M")
					{
						md_k += w_mpk;
						mf_k += w_mpk;
					}
					else if (PMW == "W")
					{
						wd_k += w_mpk;
						wf_k += w_mpk;
					}
					k_1 = true;
				}
				if (n_mpk == "O")
				{
					this.DruP(pg,n_mpk,"","","Koszty ogólne","","","",w_mpk,"==","");
					if (PMW == "P")
					{
						pd_o += w_mpk;
						pf_o += w_mpk;
					}
					else if (PMW == "M")
					{
						md_o += w_mpk;
						mf_o += w_mpk;
					}
					else if (PMW == "W")
					{
						wd_o += w_mpk;
						wf_o += w_mpk;
					}
					o_1 = true;
				}
			}
			// A letter outside the seven tested categories is cleared here without printing.
			w_mpk = 0M;
			n_mpk = "";
		}
	}
}
