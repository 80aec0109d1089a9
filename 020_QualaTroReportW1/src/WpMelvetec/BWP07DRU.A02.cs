/*
 * Finishes the document-elements report with a signature block, then compares the selection with
 * what was printed. A02 writes four rows in style p04: two blank rows, one of dotted lines and one
 * of Podpis labels. It then compares the number of comma-separated entries in st with lp. When
 * they differ, it shows a warning followed by an extra message chosen by xx.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    #region public class BWP07DRU : ReportBase
    /// <summary>
    /// Raport z elementów dokumentu z podpisem druku bez ceny
    /// </summary>
    public partial class BWP07DRU : ReportBase
    {
        #region public void A02()
        public void A02()
        {
            p2 = 0;                                                                 // Wylaczenie automatycznej petli

            LineMin(4, "p04");
            // Each row passes the style name first, then eight column values; this second blank
            // row ends with a single space instead of an empty string.
            DruP(new string[] { "p04", "", "", "", "", "", "", "", "" });
            DruP(new string[] { "p04", "", "", "", "", "", "", "", " " });
            // Columns 3 and 5 carry the dotted lines, so the Podpis labels on the next row sit
            // directly beneath them.
            DruP(new string[] { "p04", "", "", ".................................................", "", ".................................................", "", "", "" });
            DruP(new string[] { "p04", "", "", "Podpis", "", "Podpis", "", "", "" });

            a1 = SplitCount(st, ",");                                               // Sprawdzenie czy wszystkie zaznaczone zostaly wydrukowane
            // If SplitCount gives 3 for st and lp is 2, the warning and the xx-specific message
            // follow; equal values show nothing.
            if (a1 != lp)
            {
                ShowM("Uwaga! Ilość rekordów zaznaczonych i wydrukowanych jest różna\n", "Komunikat", 0, 2);

                // C and D share one message, and any xx value other than A, B, C or D shows only
                // the general warning.
                if (xx == "C" || xx == "D")                                          // Sprawdzenie dla raportu konkretnego magazynu i dokumentu
                    ShowM("Przy tej opcji raportu zaznaczone rekordy muszą mieć takie samo miejsce,osobę i datę dokumentu", "Komunikat", 0, 2);
                if (xx == "A")
                    ShowM("Przy tej opcji raportu zaznaczone rekordy muszą mieć takie samą osobę odpowiedzialną  i datę dokumentu", "Komunikat", 0, 2);
                if (xx == "B")
                    ShowM("Przy tej opcji raportu zaznaczone rekordy muszą mieć takie same miejsce użytkowania i datę dokumentu", "Komunikat", 0, 2);
            }
        }
        #endregion
    } 
    #endregion
}
