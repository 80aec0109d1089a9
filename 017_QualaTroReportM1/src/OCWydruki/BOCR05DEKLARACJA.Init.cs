using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.OCWydruki
{
    //parametry:
    // data_Z     - data zatwierdzenia
    // dekl_lp:   - lp deklaracji
    // OldNumber - numer stary
    // DokumentNo - numer wydruku
    // OpakOpis - opis operatora Opakowań 
    // OpakDataPowstania - data zatwierdzenia

    public partial class BOCR05DEKLARACJA : ReportBase
    {
        /// <summary>
        /// Groups p21 and p01 share one style set, and so do p22 and p02, so a change to one
        /// usually belongs in its pair too.
        /// </summary>
        public override void Init()
        {
            // The 10X column gets no explicit alignment here, unlike 20X and 70X.
            Rtf("p21", "10X", Fonts.Tahoma9);
            Rtf("p21", "20X", Fonts.Tahoma9, Alignment.Left);
            Rtf("p21", "70X", Fonts.Tahoma9, Alignment.Left, true);

            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Center);
            Rtf("p22", "20X", Fonts.Tahoma9, Alignment.Center);
            Rtf("p22", "70X", Fonts.Tahoma9, Alignment.Center, true);

            // p00 is the only group with the last flag set on every column, and it gets no
            // FormatRow or border calls below.
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Center, true);
            Rtf("p00", "20X", Fonts.Tahoma9, Alignment.Center, true);
            Rtf("p00", "70X", Fonts.Tahoma9, Alignment.Center, true);

            Rtf("p01", "10X", Fonts.Tahoma9);
            Rtf("p01", "20X", Fonts.Tahoma9, Alignment.Left);
            Rtf("p01", "70X", Fonts.Tahoma9, Alignment.Left, true);

            Rtf("p02", "10X", Fonts.Tahoma9, Alignment.Center);
            Rtf("p02", "20X", Fonts.Tahoma9, Alignment.Center);
            Rtf("p02", "70X", Fonts.Tahoma9, Alignment.Center, true);

            Rozmiar(0, 0);
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);
            // This applies to p02 only; the other groups keep the default.
            SeparatorBeforeFirstColumn("p02", false);

            // The second argument is the only value that differs between these rows (2, 1, 4, 2).
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            //M.TopBorder(Grupa, Linia, Pogr., Rozs, Szer., Kolor, Kolumna(0 - wszystkie, -1 = brak))
            TopBorder("p21", 0, 3, 1, 3, KnownColor.Black);
            // Every group gets the same top and bottom border values, so changing one group's
            // borders makes it stand out from the rest.
            BottomBorder("p21", 0, 3, 1, 3, 0, KnownColor.Black);

            //M.TopBorder(Grupa, Linia, Pogr., Rozs, Szer., Kolor, Kolumna(0 - wszystkie, -1 = brak))
            TopBorder("p22", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p22", 0, 3, 1, 3, 0, KnownColor.Black);

            //M.TopBorder(Grupa, Linia, Pogr., Rozs, Szer., Kolor, Kolumna(0 - wszystkie, -1 = brak))
            TopBorder("p01", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 3, 1, 3, 0, KnownColor.Black);

            //M.TopBorder(Grupa, Linia, Pogr., Rozs, Szer., Kolor, Kolumna(0 - wszystkie, -1 = brak))
            TopBorder("p02", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 3, 1, 3, 0, KnownColor.Black);
        }
    }
}
