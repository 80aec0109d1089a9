/*
 * Fills the report title fields, with the second title line as month and year from mcKala and
 * rokKala, runs NAGLOWEK0, then defines two rows of column headings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class EWIDENCJAST : ReportBase
    {
        public void A91()
        {
            raport_strona = true; raport_move = true;

            raport_nazwa = "Ewidencja środków trwałych";

            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);

            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0");

            // p01 and p03 each pass seven heading texts, pairing columns such as Wartość BO with
            // Umorzenie BO.
            DruP("p01", " Nr inwentarzowy", " Nazwa Środka ", "Data nabycia   ", "Wartość BO ", "Wartość brutto    ", "Wartość netto", "Stawka umorz.");
            DruP("p03", "                 ", "Charakterystyka", "Data przyjecia ", "Umorzenie BO", "Umorzenie nar. ", "Umorzenie mc", "% umorzenia");
        }
    }
}
