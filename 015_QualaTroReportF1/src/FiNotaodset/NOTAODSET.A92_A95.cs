/*
 * Prints report parts through the inherited DruP: A92 outputs the m01 part with two lines, while
 * A95 sets the report's page and title flags, runs a header algorithm chosen by orientation and
 * prints a two-row column heading.
 */
#pragma warning disable 1591
namespace QualaTro.Report.F1.FiNotaodset
{
    using QualaTro.Algor;
    public partial class NOTAODSET : ReportBase
    {
        public void A92()
        {
            // The array call comes first, before Linia1 and Linia2 are printed under m01.
            base.DruP(new string[] { @"m01" });
            DruP("m01", Linia1);
            DruP("m01", Linia2);
        }
        //' NOTAODSET
        public void A95()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie wysłanych not odsetkowych";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Orientation 1 runs NAGLOWEK1; any other value falls back to NAGLOWEK0.
            if (orientacja == 1)
            {
                RunAlgor("NAGLOWEK1",0);
            }
            else
            {
                RunAlgor("NAGLOWEK0",0);
            };
            LineMove(1, 5);
            // Rows w21 and w22 pair up by position, so each column's heading spans both arrays.
            base.DruP(new[] { "w21", "Numer", "Nr    ", "Nazwa           ", "", "Kwota ", "Kwota  ", "Data   ", "Data   ", "Uwagi" });
            base.DruP(new[] { "w22", "noty ", "kontr.", "i adres odbiorcy", "", "faktur", "odsetek", "wysyłki", "powrotu", "     " });
        }
    }
}
