/*
 * Prints an inspection card for one machine or device record. A00 reads the card id and the device
 * id from the current record, runs step 90, sets 91 and 92 as header and footer, and then passes
 * rows into t through SqlSorti. A90 loads the device's registration number and description into
 * Urz and opens the ordered list of the card's spec lines on query slot 0. A91 draws the title
 * block from Urz and a two-line column header, and A01 prints one p01 line per spec row. Init sets
 * up the column formats, margins and borders that those row names use.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.SitLanvemex
{
    public class KPRZEGMASZ : ReportBase
    {
        /// <summary>
        /// Two-element array that A90 fills and A91 draws: index 0 is nr_rejestracyjny and index 1
        /// is opis, in the order of the SELECT list, so A90 has to run before the header is drawn.
        /// </summary>
        dynamic Urz;

        public void A90() {
            // The device query uses slot 1, which leaves slot 0 free for the spec listing opened
            // at the end of this method.
            SqlSetCommand(@"	SELECT nr_rejestracyjny, opis FROM zallelor_slurz WHERE id = :_id_zallelor_slurz ");
            // Gr comes from A00: Gr[0] is the card id, Gr[1] is id_zallelor_slurz, matching the
            // ReadField field list order.
            SqlAddParameterT<long>("_id_zallelor_slurz", Gr[1]);
            SqlOpenQuery(1);
            // ReadSelect(1) returns the first row of slot 1 as an object array, and IsSelect below
            // tells whether a row was found.
            Urz = (object [])ReadSelect(1);
            // With no matching device, Urz becomes two empty strings, so the Urz[0] and Urz[1]
            // reads in A91 still find both indexes.
            if (!IsSelect) {
                Urz = Tabl("",""); // Domyslne
            }

            // The LEFT JOIN from the card to its spec lines means a card with no lines still
            // yields one row, with null in all five spec columns, while an id with no card yields
            // no rows. The five columns reach A01 as t[0] to t[4], in this order.
            s1 = @"	SELECT s.lporz, s.parametry, s.opis, s.data_b, s.osoba_b
            		FROM zallelor_ubezpieczenia u
            		LEFT JOIN zallelor_ubezpieczenia_spec s ON s.id_zallelor_ubezpieczenia = u.id
            		WHERE u.id = :_id
            		ORDER BY s.lporz";

            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id", Gr[0]);
            // The query stays open on slot 0 when A90 returns, because A90 does not read these
            // rows itself.
            SqlOpenQuery(0);
        }

        public void A91() {
          raport_strona = true;
          raport_move  = true;
                   raport_nazwa = "KARTA PRZEGLĄDU MASZYNY / URZĄDZENIA";
          raport_selekcja = true;
          raport_nazwa_rm1 = "";
          raport_nazwa_rm2 = "";
          RunAlgor("NAGLOWEK1", 0);
          // y is the top of the title block: both boxes start here and are 12 high, labels sit 1
          // below y and values sit 5 below it.
          y = 40;

          // The left box spans x 5 to 200 and holds the description, Urz[1], drawn in a larger
          // font at x 60.
          Draw(       "REC",    5,     y,  195,  12,  0, 0, 0, 1);
          Draw(         "STR",         "Nazwa maszyny / urządzenia", "Verdana",    8,    1,  0,  0,  0,  7,        y + 1, 0);
          Draw(       "STR",   Urz[1], "Verdana",   12,   1, 0, 0, 0,  60,        y +  5, 0);

          // The right box starts where the left one ends, at x 200, and is 88 wide.
          Draw(       "REC",  200,     y,   88,  12,  0, 0, 0, 1);
          Draw(         "STR",         "Nr seryjny / inwentarzowy / rejestracyjny", "Verdana",    8,    1,  0,  0,  0,  202,        y + 1, 0);
          // Centres the number in a span 90 wide from x 200 by taking half the text width off the
          // midpoint. For a text 30 wide, ToInt(15.0) is 15, so x1 = 200 + (45 - 15) = 230.
          x1 = 200 + (45.0 - ToInt(LengthText(Urz[ 0], "Verdana",  13, 0) / 2.0));
          Draw(       "STR",   Urz[0], "Verdana",   13,   0, 0, 0, 0,   x1,        y +  5, 0);

          // Moves past the title block before the column header rows are printed.
          LineMove(1, 19);

          // Nowy naglowek
          DruP("p21", "Lp.", "Parametry zgodnie z    ", "Parametry stwierdzone", "Data   ", "Osoba");
          // The second header line carries the rest of the split labels, and its blank cells keep
          // all five columns aligned with p21 and with the p01 data rows.
          DruP("p22", "   ", "DTR/ Instrukcją obsługi", "                     ", "badania", "     ");
        }

       public void A00() {
                                  // Gr has to be filled before step 90 runs, because A90 uses
                                  // Gr[0] and Gr[1] as its two query parameters.
                                  Gr = (object [])ReadField(new string[] {"id",   "id_zallelor_slurz"});

          RunAlgor(raportShort, 90);
          Header(raportShort, 91);
          Footer(raportShort, 92);

          TOrder = Tabl(0);
          TKumul = Tabl(0);

          // The "t" name passed here is the field that A01 reads, so each printed line takes its
          // cells from t.
          SqlSorti("t", TOrder, TKumul);
        }

        public void A01() {
          // Prints one spec line as lporz, parametry, opis, data_b, osoba_b, using the five p01
          // formats from Init, where the fourth is a date format. For a card with no lines, the
          // LEFT JOIN row puts nulls in all five cells.
          DruY("p01",    t[  0],    t[ 1],    t[ 2],    t[ 3],    t[ 4]);
        }


        /// <summary>
        /// Each Rtf call adds one column format to a row name, in call order. The four rows p21,
        /// p22, p01 and P01 each get five columns sized 3, 30, 25, then 10 or a date, then 14,
        /// which matches the Lp., two parameter, date and person cells.
        /// </summary>
        public override void Init()
        {
          Rtf("p21", "3X", Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p21", "30X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p21", "25X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p21", "10X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p21", "14X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p22", "3X", Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p22", "30X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p22", "25X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p22", "10X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p22", "14X",Fonts.Arial14Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          // P00 and p00 use red text and a fourth column 9 wide, where the other rows have 10 or a
          // date format.
          Rtf("P00", "3X", Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("P00", "30X",Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("P00", "25X",Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("P00", "9X", Fonts.Arial14, Alignment.None, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("P00", "14X",Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("p00", "3X", Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("p00", "30X",Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("p00", "25X",Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("p00", "9X", Fonts.Arial14, Alignment.None, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("p00", "14X",Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
          Rtf("p01", "3X", Fonts.Arial14, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          // In p01 the two text columns use Y where P01 uses X, and in both rows the Lp. column is
          // right-aligned.
          Rtf("p01", "30Y",Fonts.Arial14, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p01", "25Y",Fonts.Arial14, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p01", "Add.MM.yyyy",  Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("p01", "14Y",Fonts.Arial14, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("P01", "3X", Fonts.Arial14, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("P01", "30X",Fonts.Arial14, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("P01", "25X",Fonts.Arial14, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("P01", "Add.MM.yyyy",  Fonts.Arial14, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
          Rtf("P01", "14X",Fonts.Arial14, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
//Poczatek
          MarginesInit(0, 5, 5, 2);
          Orientacja(true);
                                         //  rozm   poz   wmax   czci   wiersz   przek     kolor
          FormatRow( "p21",                    2,     0,     0,     4,     4,   Fonts.CourierNew12,   System.Drawing.KnownColor.Black);
                                                                                                       
                                         //  rozm   poz   wmax   czci   wiersz   przek     kolor
          FormatRow( "p22",                    1,     0,     0,     4,     4,   Fonts.CourierNew12,   System.Drawing.KnownColor.Black);
                                                                                                       
                                         //  rozm   poz   wmax   czci   wiersz   przek     kolor
          FormatRow( "p01",                    1,     0,     0,     4,     4,   Fonts.CourierNew12,   System.Drawing.KnownColor.Black);
                                         //  rozm   poz   wmax   czci   wiersz   przek     kolor
          FormatRow( "P01",                    0,     0,     0,     4,     4,   Fonts.CourierNew12,   System.Drawing.KnownColor.Black);
                           //    od     do    px    kolor        
          TopBorder(   "p21",       0,     5,    0,   4,      System.Drawing.KnownColor.Black);
          // Together with the TopBorder call above it, each of the four rows gets a black top and
          // bottom border from 0 to 5, so the header lines and data lines form one ruled table.
          BottomBorder("p21",       0,     5,    1,   4,   0,    System.Drawing.KnownColor.Black);
          TopBorder(   "p22",       0,     5,    0,   4,      System.Drawing.KnownColor.Black);
          BottomBorder("p22",       0,     5,    1,   4,   0,    System.Drawing.KnownColor.Black);
          TopBorder(  "p01",           0,     5,    0,   4,      System.Drawing.KnownColor.Black);
          BottomBorder("p01",          0,     5,    1,   4,   0,    System.Drawing.KnownColor.Black);
          TopBorder(    "P01",           0,     5,    0,   4,      System.Drawing.KnownColor.Black);
          BottomBorder(  "P01",          0,     5,    1,   4,   0,    System.Drawing.KnownColor.Black);
        }
    }
}
