/*
 * Writes the closing rows of the DEKRZAKUP report: the nonzero WN and MA totals for balance and
 * off-balance entries, then a date-and-person row from T1, then a signature block whose layout
 * depends on idfirm. Every row goes through DruP as a row code plus seven cells, so the four sums
 * and T1 must be filled before A02 runs.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class DEKRZAKUP : QualaTro.Algor.ReportBase
    {

        public void A02()
        {

            // fl is set to true before any row is written, whatever the sums hold.
            fl = true;

            // Each total prints only when nonzero, so if all four are zero no p02 row appears.
            if (sumawn != 0)
            {
                DruP("p02", "", "", "Suma bil. WN", sumawn, "", "", "");
            }

            if (sumama != 0)
            {
                DruP("p02", "", "", "Suma bil. MA", sumama, "", "", "");
            }
            if (sumawnpozbil != 0)
            {
                DruP("p02", "", "", "Suma poz.bil. WN ", sumawnpozbil, "", "", "");
            }

            if (sumamapozbil != 0)
            {
                DruP("p02", "", "", "Suma poz.bil. MA", sumamapozbil, "", "", "");
            }

            // For DALROZA the date column is labelled as entry date instead of posting date.
            data1 = idfirm == "DALROZA" ? "Data wprowadzenia:" : "Data księgowania:";
            DruP("p03", "", "", data1, "Osoba", "", "", "");
            // T1 needs at least 12 entries here, and 13 for DALROZA, or the indexing throws.
            DruP("p03", "", "", T1[10], T1[11], "", "", "");



            // A blank m02 row separates the date and person lines from the signature block.
            DruP("m02", "", "", "", "", "", "", "");
            // Only DALROZA gets a name from T1[12] above the signature line.
            if (idfirm == "DALROZA")
            {
                DruP("m02", "", "", "", "", "", T1[12], "");
                DruP("m02", "", "", "", "", "", ".................................", "");
                DruP("m02", "", "", "", "", "", "podpis", "");

            }
            else
            {
                // Other firms get only the dotted line and the podpis caption, with no name row.
                DruP("m02", "", "", "", "", "", ".................................", "");
                DruP("m02", "", "", "", "", "", "podpis", "");
            }

        }
    }
}
