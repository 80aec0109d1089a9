/*
 * Writes one depreciation block per call: it reads the "D" row, writes a header only on the first
 * call, then three lines pairing value figures with twelve monthly amounts.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.S1.StWydruki2
{
public partial class TABAMORT: ReportBase
{
	public void  A02 ()
	{    //  +++++++++++++++++++++++++ A02: amo METODA++++++++
	// When t1 is empty it returns before the counters are incremented.
	if (TablCount(t1) <1) return;
	lp1++;
	lp++;
	   tab = DTVTabl("D", keyV);

	stp= "Rok  " + ToString(tab[6]) + "  Metoda amortyzacji:  " + tab[4] ;
	// lp1 counts calls, so this header with the inventory number and name is written only once.
	if (lp1 == 1)
	{
	nag = "Nr inw.:  " + tab[1] + "    KŚT: " + tab[28] + "     Nazwa: " + tab[2];
	DruP("p05", lp, nag, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
	}
	// Month n's amount is tab[15+n], laid out column-wise across three lines; for example, V is
	// tab[20], on the second line.
	DruP("p03", "",  "Wartość inwent.", tab[7], tab[8], tab[9],"",  tab[10], tab[5],"I", tab[16], "IV", tab[19], "VII", tab[22], "X", tab[25]);
	DruP("p03", "", "Wartość umorzeń", tab[11], tab[12],tab[13], tab[14], tab[15], "", "II", tab[17], "V", tab[20], "VIII", tab[23], "XI", tab[26]);
	DruP("p04", stp, "", "", "", "", "", "", "", "III", tab[18], "VI", tab[21], "IX", tab[24], "XII", tab[27]);
	DTVRemove("D");
	}
// -------------------------------------------
	}}
