/*
 * Prints two "p02" lines of accumulated totals for the current n_rej and n_sit, then zeroes every
 * total it printed so the next group starts from zero.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.SprzetTransport2
{
    using QualaTro.Algor;
    
    
    public partial class SITSPRZEDAZ2 : ReportBase
    {
        
        public void A02()
        {
            // The first line carries half of the totals; each empty string fills a column left
            // blank on this line.
            this.DruP("p02", this.n_rej, "", this.n_sit, "", "", "", this.s_godz1, "", this.s_godz_posn1, "", this.s_godzf_pos1, "", "", "", this.s_pal1, "", this.s_paldod1, "", "", this.s_pal_war1, "", this.s_wynagr1, "", this.s_sprz1, "");
            // The second line repeats the same keys and carries the remaining totals in otherwise
            // blank columns.
            this.DruP("p02", this.n_rej, "", this.n_sit, "", "", "", "", this.s_godz_pos1, "", this.s_godzf1, "", this.s_godzf_inn1, "", this.s_km1, "", this.s_pal21, "", "", "", "", this.s_godz_wynagr1, "", this.s_sprz_obl1, "", "");
            // Resetting comes after both prints, because zeroing earlier would print zeros.
            this.s_godz1 = 0M;
            this.s_godz_pos1 = 0M;
            this.s_godz_posn1 = 0M;
            this.s_godzf1 = 0M;
            this.s_godzf_pos1 = 0M;
            this.s_godzf_inn1 = 0M;
            this.s_km1 = 0M;
            this.s_pal1 = 0M;
            this.s_pal21 = 0M;
            this.s_paldod1 = 0M;
            this.s_pal_war1 = 0M;
            this.s_godz_wynagr1 = 0M;
            this.s_wynagr1 = 0M;
            this.s_sprz_obl1 = 0M;
            this.s_sprz1 = 0M;
        }
    }
}
#pragma warning restore 1591
