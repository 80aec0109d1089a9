/*
 * Prints total rows: A02 closes one register by printing its sums and rolling them into the
 * running totals, and A03 prints those accumulated totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA7 : ReportBase
    {
        dynamic sum_brutto;
        dynamic sum_netto;
        dynamic sum_vat;
        dynamic sumk_brutto;
        dynamic sumk_netto;
        dynamic sumk_vat;

        public void A02()
        {
            DruP("p04", "", "", "", "", "", "", "", "", "", "", "Razem rejestr " + rej + ":", sum_netto, sum_vat, sum_brutto, "");
            sumk_netto = sumk_netto + sum_netto;
            sumk_vat = sumk_vat + sum_vat;
            sumk_brutto = sumk_brutto + sum_brutto;
            // Reset only after the roll-up above, so the next register starts from zero without
            // losing this register's amounts.
            sum_netto = 0;
            sum_vat = 0;
            sum_brutto = 0;
            p2 = 0;

        }

        public void A03()
        {
            // Includes only registers already closed by A02.
            DruP("p04", "", "", "", "", "", "", "", "", "", "", "Ogółem:", sumk_netto, sumk_vat, sumk_brutto, "");
        }

    }
}
