/*
 * Prints one report row from the field array t, either a main "p03" line or a "p04" sub-line, and
 * adds its amounts to running totals. Once the counted sub-lines match the count taken from t[12],
 * it prints a "p09" footer with the remembered booking date and person.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
public partial class BKR05DRU1A:ReportBase
{
	public void A01()
    {



        // The value "0" keeps the count from an earlier row.
        if (t[12] != "0")
        {
            ilosc_pow = ToInt(t[12]);
        }

        if (t[9] == "0")
        {
            LineMin(1, "p03");
            this.LineMinAdd(ToInt(t[12]), "p04");

            DruP("p03", t[0], t[3], t[4], t[5], t[6], t[7], t[8], "", t[10], t[11]);

            // The amounts in t[10] and t[11] go into three separate accumulator pairs.
            tobr[0] = tobr[0] + t[10];
            tobr[1] = tobr[1] + t[11];
            ts[0] = ts[0] + t[10];
            ts[1] = ts[1] + t[11];
            tr[0] = tr[0] + t[10];
            tr[1] = tr[1] + t[11];

            if (t[4] == "BW")
                il_kw = il_kw + 1;
            else
                if (t[4] == "BP")
                    il_kp = il_kp + 1;
                else
                    il_poz = il_poz + 1;
        }
        else
        {
            DruP("p04", "", "", t[2], "", t[6], t[7], t[8], t[9], t[10], t[11]);

            ilosc_poz = ilosc_poz + 1;
        }
        // An empty t[14] keeps the previous date and person for the footer.
        if (!IsEmpty(t[14]))
        {
          d_ks = t[14];
          osoba = t[15];
        }

        // Example: t[12]="2" gives two sub-lines, then the footer prints and the counter restarts
        // at zero.
        if (ilosc_pow == ilosc_poz)
        {
            DruP("p09", "", "", "", "", "", "", "", "", "Data księgowania", "Osoba");
            DruP("p09", "", "", "", "", "", "", "", "", d_ks, osoba);

            ilosc_poz = 0;
        }



    }



}
}
