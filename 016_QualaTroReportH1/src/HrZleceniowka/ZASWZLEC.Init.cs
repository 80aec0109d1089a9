/*
 * Sets up a report's layout by registering seven cell style ids with Rtf, then setting size,
 * margins and scale, then giving six of those ids row formatting and top and bottom borders. Every
 * later call names an id that Rtf registers here. Each lowercase and uppercase pair, such as p01
 * and P01, gets identical arguments in every call, so editing one means editing its twin to keep
 * them alike.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka {
    public partial class ZASWZLEC : QualaTro.Algor.ReportBase {
        /// <summary>
        /// All settings are literal arguments, so this method reads no report data.
        /// </summary>
        public override void Init() {
            //      Identyfikator komorki 
            //      |     Rozmiar w pikselach, np: 95x, 95Y, 12%X
            //      | Ozwa atrybutu                        Kolor tla                      Kolor czcionki
            //      | |   String formatki      Czcionka   |       Automatycznie wysokosc   |    Kolor tla      
            //      | |   |                    |          |       |                        |    |
            Rtf("p00", "95X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Red,KnownColor.Red, KnownColor.White );
            // p00 above is the only id with Red in its first two color slots, and it gets no
            // FormatRow or border calls later.
            Rtf("p01", "95Y",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black, KnownColor.White );
            Rtf("P01", "95Y",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black, KnownColor.White );
            Rtf("p02", "95X",Fonts.CourierNew10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "103Y",Fonts.CourierNew9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "103Y",Fonts.CourierNew9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04","95Y",Fonts.CourierNew10Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            // Unlike every other call in this method, these three take no style id.
            Rozmiar(0,0);
            MarginesInit(0,5,5,0);
            Skala(1,100);

            // The flag is false for every registered id, p00 included.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("P01", false);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("p03", false);
            SeparatorBeforeFirstColumn("P03", false);
            SeparatorBeforeFirstColumn("p04", false);

            //                                    W Y Wcol Doline padding0=Lewy Prawy Górny Pbuttom    CzcionkaTreści      color
            FormatRow("p01",0,0,0,      2,          2,      Fonts.CourierNew12,        KnownColor.Black);
            // In these FormatRow calls, only the fourth and fifth arguments change: 2 and 2 for
            // p01, P01 and p04, 0 and 6 for p02, and 3 and 5 for p03 and P03.
            FormatRow("P01",0,0,0,      2,          2,      Fonts.CourierNew12,        KnownColor.Black);
            FormatRow("p02",0,0,0,      0,          6,      Fonts.CourierNew12,        KnownColor.Black);
            FormatRow("p03",0,0,0,      3,          5,      Fonts.CourierNew12,        KnownColor.Black);
            FormatRow("P03",0,0,0,      3,          5,      Fonts.CourierNew12,        KnownColor.Black);
            FormatRow("p04",0,0,0,      2,          2,      Fonts.CourierNew12,        KnownColor.Black);

            // For each id, BottomBorder's third argument is one more than TopBorder's (0 to 1, or
            // 1 to 2). The fourth argument is 5 only for p03 and P03.
            TopBorder("p01",                    0,1,    0,       2, KnownColor.Black);     
            BottomBorder("p01",                 0,1,    1,       2,   0, KnownColor.Black );   
            TopBorder("P01",                    0,1,    0,       2, KnownColor.Black);     
            BottomBorder("P01",                 0,1,    1,       2,   0, KnownColor.Black );   
            TopBorder("p02",                    0,1,    1,       2, KnownColor.Black);     
            BottomBorder("p02",                 0,1,    2,       2,   0, KnownColor.Black );   
            TopBorder("p03",                    0,0,    1,       5, KnownColor.Black);     
            BottomBorder("p03",                 0,0,    2,       5,   0, KnownColor.Black );   
            TopBorder("P03",                    0,0,    1,       5, KnownColor.Black);     
            BottomBorder("P03",                 0,0,    2,       5,   0, KnownColor.Black );   
            TopBorder("p04",                    0,0,    0,       2, KnownColor.Black);     
            BottomBorder("p04",                 0,0,    1,       2,   0, KnownColor.Black );   
        }
    }
}
