/*
 * A91 fills the report title fields from the period, sets two report flags, runs a header
 * algorithm chosen by company id, and calls DruSel when selekcja is set.
 */
namespace QualaTro.Report.S1.StWydruki1
{
    using QualaTro.Algor;

    public partial class STZESTAWIENIEOBR : ReportBase
    {
        public void A91()
        {
            // For a one-month period the month label goes in rm1 and rm2 stays empty; otherwise
            // rm2 holds the month range.
            if (roka == rokb && mca == mcb)
            {
                raport_nazwa = "Zestawienie obrotów i sald";
                raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
                raport_nazwa_rm2 = "";
            }
            else
            {
                raport_nazwa = "Zestawienie obrotów i sald";
                raport_nazwa_rm1 = "";
                raport_nazwa_rm2 = MiesiacRok(mcKala, rokKala) + " - " + MiesiacRok(mcKalb, rokKalb);
            }
            raport_strona = true;
            raport_move = true;

            // Only company id WPK gets NAGLOWEK1.
            if (idfirm != "WPK")
            {
                this.RunAlgor("NAGLOWEK0", 0);
            }
            else
            {
                this.RunAlgor("NAGLOWEK1", 0);
            }

            if (selekcja)
            {
                DruSel();
            }
        }

        public void A92()
        {
        }
    }
}
