/*
 * Writes the OGÓŁEM total block: fields of tab, fetched under key "O", fill four DruP rows, then
 * "O" is removed.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
  public partial class TABAMORTKOSZT : ReportBase
  {
    public void A05()
    {
      // Nothing is written when t1 counts below one.
      if (TablCount(t1) < 1) return;

      tab = DTVTabl("O", "OGOLEM");

      DruP("p07", "", "OGÓŁEM", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
      DruP("p03", "", "Wartość inwent.", tab[7], tab[8], tab[9], "", tab[10], tab[5], "I", tab[16], "IV", tab[19], "VII", tab[22], "X", tab[25]);
      DruP("p03", "", "Wartość umorzeń", tab[11], tab[12], tab[13], tab[14], tab[15], "", "II", tab[17], "V", tab[20], "VIII", tab[23], "XI", tab[26]);
      DruP("p04", "", "", "", "", "", "", "", "", "III", tab[18], "VI", tab[21], "IX", tab[24], "XII", tab[27]);

      DTVRemove("O");
    }
  }
}
