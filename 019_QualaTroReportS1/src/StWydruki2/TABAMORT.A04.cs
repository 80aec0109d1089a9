using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class TABAMORT: ReportBase
	{
		public void A04()
		{
            // With no rows in t1, nothing is printed and "G" is left in place.
            if (TablCount(t1) < 1) { return; }

            lp1 = 0; lp = 0;

            tab = DTVTabl("G", "GRUPA");

            DruP("p06", "", "Razem grupa " + tab[29],
                    "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            DruP("p03", "", "Wartość inwent.", tab[7], tab[8], tab[9], "", tab[10], tab[5],
                    "I", tab[16], "IV", tab[19], "VII", tab[22], "X", tab[25]);
            DruP("p03", "", "Wartość umorzeń", tab[11], tab[12], tab[13], tab[14], tab[15], "",
                    "II", tab[17], "V", tab[20], "VIII", tab[23], "XI", tab[26]);
            DruP("p04", "", "", "", "", "", "", "", "", "III", tab[18], "VI", tab[21],
                    "IX", tab[24], "XII", tab[27]);
            DTVRemove("G");
        }
	}
}
