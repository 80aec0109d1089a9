/*
 * Builds the customer-and-product sales report. It sets the report flags and the title, with both
 * ends of the period as month-year text, then runs the NAGLOWEK0 algorithm. Next it prints two
 * header rows whose columns depend on the layout number n_uklad and applies the product set for
 * that layout. Last it gathers sales for the period and calls Show. The headers and filter come
 * before the sales step, and Show comes last.
 */
using System.Drawing.Printing;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using Algor = QualaTro.Algor;
//===================================================================


namespace QualaTro.Report.M1.MgZestfakt
//"Raporty/FASK02.cs"
{
    public partial class FASK02: ReportBase //$0001
    {
        public void A91()                   //$0002
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport sprzedaży : odbiorca + asortyment";
            // The period runs from mcKala/rokKala to mcKalb/rokKalb, and each end is formatted
            // separately by MiesiacRok for the title lines.
            raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb,rokKalb);

            // raport_selekcja is set before RunAlgor and selekcja is cleared right after it, so
            // keep these three steps in this order.
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            selekcja = false;

            // Each of layouts 1 to 4 prints a p21 row of column titles and a p22 row that
            // completes them. For a value outside 1 to 4, no header row is printed and no set is
            // applied, but sales are still gathered and Show still runs.
            if (n_uklad==1) // sprzedaż
            {
                DruP( new[] { "p21", //F=2
                        "Indeks","Nazwa asortymentu","J.m.","Ilość","Cena średnia",
                       "Wartość netto","Wartość netto"
                 });
                DruP( new[] { "p22",
                                  "      ",
                                  "                 ",
                                  "    ",
                                  "     ",
                                  "cennik","cennik",
                                  "sprzedaży"
                });
            }

            if (n_uklad==2) // cennik
            {
                DruP( new[] { "p21", //F=2
                        "Indeks","Nazwa asortymentu","J.m.","Ilość",
                       "Wartość netto","Wartość netto",
                       "Wartość"
                 });
                DruP( new[] { "p22",
                                  "      ",
                                  "                 ",
                                  "    ",
                                  "     ",
                                  "cennik",
                                  "sprzedaży",
                                  "rabatu"
                });
            }

            if (n_uklad==3) // bezrabatowy
            {
                DruP( new[] { "p21", //F=2
                        "Indeks","Nazwa asortymentu","J.m.","Ilość","Cena średnia",
                       "Wartość netto","Wartość brutto"
                 });
                DruP( new[] { "p22",
                                  "      ",
                                  "                 ",
                                  "    ",
                                  "     ",
                                  "sprzedaży",
                                  "sprzedaży",
                                  "sprzedaży"
                });
            }

            if (n_uklad==4) // marżowy
            {
                DruP( new[] { "p21", //F=2
                        "Indeks","Nazwa asortymentu","J.m.","Ilość",
                       "Wartość netto","Wartość netto",
                       "Marża"
                 });
                DruP( new[] { "p22",
                                  "      ",
                                  "                 ",
                                  "    ",
                                  "     ",
                                  "zakupu/prod.","sprzedaży",
                                  "     "
                });
            }

            // Layout to set: 1 uses zestA, 2 uses zestC, 3 uses zestB and 4 uses zestM, so layouts
            // 2 and 3 are not in letter order.
            if (n_uklad==1) AsortymentFiltr(zestA);
            if (n_uklad==2) AsortymentFiltr(zestC);
            if (n_uklad==3) AsortymentFiltr(zestB);
            if (n_uklad==4) AsortymentFiltr(zestM);

            // The same four period values used for the title are passed here, followed by a
            // literal 0.
            AsortymentSprzedaz(mcKala,rokKala,mcKalb,rokKalb,0);
            raportT1( new[] { "",
                "Raport sprzedaży : odbiorca + asortyment"
            });
            // Show receives the same n_uklad that chose the header rows and the product set.
            this.Show(n_uklad);
        } //A91()
    } //class FASK02
}
