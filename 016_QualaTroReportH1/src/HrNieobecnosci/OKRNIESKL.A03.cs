/*
 * Prints a summary section only when podsumowanie is set: it sorts the KUIDESUM table, prints two
 * heading lines, then prints one line per key with tab[7] and tab[2] through tab[5], moving whole
 * hours out of the minutes column first.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{

    public partial class OKRNIESKL : QualaTro.Algor.ReportBase
    {

        public void A03() // P R O C E D U R E
        {
            if (podsumowanie)
            {
                DTVSort("KUIDESUM");
                r = DTVCount("KUIDESUM");
                // r+2 covers the r data rows plus the two heading lines printed next.
                LineMin(r+2, "p04");
                DruP("r04", "Podsumowanie zbiorcze :", "", "", "", "", "");
                DruP("r04", "","", "il.dni.kal.", "il.dni.rob.", "il.godz.rob.", "il.min.rob.");
                // Keys are read by 1-based position, from 1 up to r.
                for (int i=1; i<=r; i++) 
                {
                    keyV = DTVReadKeyV("KUIDESUM", i);
                    this.tab = DTVTabl("KUIDESUM", keyV);
                    // Moves full hours from minutes into hours: 135 in tab[5] adds 2 to tab[4] and
                    // leaves 15.
                    if ((tab[5] >= 60))
                    {
                        tab[4] = tab[4] + Round(((tab[5] - tab[5] % 60) / 60), 0);
                        tab[5] = tab[5] - 60 * Round(((tab[5] - tab[5] % 60) / 60), 0);
                    }
                    this.DruP("r04","", 
							this.tab[7], this.tab[2], this.tab[3], this.tab[4], this.tab[5]);
                }
            }
        }
    }

}
