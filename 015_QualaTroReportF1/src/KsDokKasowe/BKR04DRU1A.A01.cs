/*
 * Prints one row of a cash-document listing. A header row (t[9] is "0") prints the document, adds
 * its two amounts to three running total pairs and counts it by type. Any other row prints a
 * position and counts it. When the position count reaches the expected count from t[12], a footer
 * with posting date and person is printed.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1A : ReportBase
    {

        public void A01()
        {
            // On an entry row a "0" keeps the previous expected count.
            if (t[12] != "0" || t[9] == "0") ilosc_pow = ToInt(t[12]);

            if (t[9] == "0")
            {
                LineMin(1, "p03");
                LineMinAdd(ToInt(t[12]), "p04");
                DruP("p03", t[0], t[3], t[4], t[5], t[6], t[7], t[8], "", t[10], t[11]);
                tobr[0] = tobr[0] + t[10];
                tobr[1] = tobr[1] + t[11];
                ts[0] = ts[0] + t[10];
                ts[1] = ts[1] + t[11];
                tr[0] = tr[0] + t[10];
                tr[1] = tr[1] + t[11];

                if (t[4] == "KW") il_kw = il_kw + 1;
                else if (t[4] == "KP") il_kp = il_kp + 1;
                else il_poz = il_poz + 1;
            }
            else
            {
                DruP("p04", "", "", t[2], "", t[6], t[7], t[8], t[9], t[10], t[11]);
                ilosc_poz = ilosc_poz + 1;
            }

            var dataKsiegowania = t[14];
            _osoba = t[15];
            // With t[12] of 3, the footer follows the third position row. With 0, the header's own
            // row matches the reset count and the footer prints at once.
            if (ilosc_pow == ilosc_poz)
            {
                DruP("p09", "", "", "", "", "", "", "", "", "Data księgowania", "Osoba");
                DruP("p09", "", "", "", "", "", "", "", "", dataKsiegowania, _osoba);
                // Resetting here lets the next document count its positions from zero.
                ilosc_poz = 0;
            }

        }

    }
}
