namespace QualaTro.Report.S1.StWydruki2
{
public partial class TABAMORTKOSZT : QualaTro.Algor.ReportBase 
{
	public void A02()
		{
		// Nothing is emitted and neither counter moves when t1 has no rows.
		if (TablCount(t1) < 1)
			return;
		lp1 += 1;
		lp += 1;
		tab = DTVTabl("D", keyV);
		stp = "Rok  " + ToString(tab[6]) + "  Metoda amortyzacji:  " + tab[4];
		// True only when lp1 was 0 before this call.
		if (lp1 == 1)
			{
			nag = "Nr inw.:  " + tab[1] + "    KŚT: " + tab[28] + "     Nazwa: " + tab[2];
			DruP("p05", lp, nag, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
			}
		DruP("p03", "", "Wartość inwent.", tab[7], tab[8], tab[9], "", tab[10], tab[5], "I", tab[16], "IV", tab[19], "VII", tab[22], "X", tab[25]);
		DruP("p03", "", "Wartość umorzeń", tab[11], tab[12], tab[13], tab[14], tab[15], "", "II", tab[17], "V", tab[20], "VIII", tab[23], "XI", tab[26]);
		DruP("p04", stp, "", "", "", "", "", "", "", "III", tab[18], "VI", tab[21], "IX", tab[24], "XII", tab[27]);
		// Removes "D" after its values have been passed on.
		DTVRemove("D");
		}
}
}
