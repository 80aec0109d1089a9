/*
 * Builds a bordered report that lists sales registers, one numbered row per register, under a
 * two-row column header and followed by a short legend. A90 holds the SQL that reads each register
 * with its warehouse, document type and bank symbol, and A91 sets the report's title flags and
 * prints the header rows. A00 prepares the counter and sort tables, A01 prints one data row per
 * call, and A02 closes with the legend. Init declares every row style by name, and those names are
 * what DruP uses for printing.
 */
using System.Linq;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgsButtony
{
    /// <summary>
    /// Report class built on ReportBase; all of its state, such as s1, p1, t and the raport_ flags,
    /// comes from that base.
    /// </summary>
    public class SA01DRU01 : ReportBase
    {
        /// <summary>
        /// Loads the register query into the command buffer and opens it. Each selected column,
        /// after the leading counter column, gets one slot in the printed row.
        /// </summary>
        public void A90() {
            // Two codes are turned into display text: numeracja 'M' or 'R' becomes a word and
            // b_dekret_fk 'true' or 'false' becomes T or N. Any other value, including null, gives
            // null because neither CASE has an ELSE. The three LEFT JOINs keep a register that has
            // no matching warehouse, document or bank, and those columns then come back null.
            s1 = @"
            	select
            		xxx.rejestr  			as rejestr,
            		xxx.nazwa      		  		as nazwa,
            		xxx.format_nr	  			as format_nr,
            		case when xxx.numeracja='M' then 'Miesiaczna'
            		when xxx.numeracja='R' then 'Roczna'  end		as numeracja,
            		mag.magazyn				as magazyn,
            		velsavik.typdo					as typdo,
            		xxx.netto_brutto				as netto_brutto,
            		case when xxx.b_dekret_fk='true' then 'T'
            		when xxx.b_dekret_fk='false' then 'N' end		as b_dekret_fk,
            		bank.kods					as sl_bank
            		from :select
            		left join mg_magazyny mag on xxx.id_mg_magazyny=mag.id
            		left join mg_dowody velsavik on xxx.id_mg_dowody=velsavik.id
            		left join sl_bank bank on xxx.id_sl_bank=bank.id
            	";
            // The command must be set before SqlOpenQuery(0) runs, or the query opens on whatever
            // s1 held before.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }
        /// <summary>
        /// Fixes the report's page and layout flags, its title and its empty side names before any
        /// header is printed. It then runs the shared NAGLOWEK0 heading algorithm and prints the
        /// column captions.
        /// </summary>
        public void A91() {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rejestry sprzedaży";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0",0);
            // Captions are split over two rows, and each p22 cell continues the p21 cell above it,
            // so "Nazwa" over "rejestru" reads as one label. Each row has ten cells to match the
            // ten widths declared for p21 and p22 in Init.
            DruP("p21","Lp.","Nazwa   ","Opis","Format","Numeracja","Magazyn","Dokument  ","N/B","Dekret","Symbol");
            DruP("p22","  ","rejestru","    ","numeru","         ","       ","magazynowy","   ","do_fk ","banku ");
        }

        /// <summary>
        /// Entry point of the run: resets working fields, runs steps 90 and 91 of this report,
        /// prints the header, then sets up sorting of t.
        /// </summary>
        public void A00() {
            // Row counter printed as Lp.; starting at 1 makes the first data row read 1.
            p1 = 1;
            dlugosc = 0; znak = " ";  nazwa = " "; p = 0; nazwa1 = " ";
            raport = "SA01DRU01";
            // selekcja is true only around step 91 and is set back to false before Header, so only
            // that step sees it set. The numbers 90 and 91 match the A90 and A91 methods here.
            RunAlgor(raport,90); selekcja = true; RunAlgor(raport,91);
            selekcja = false; Header(raport,91);
            // Order and cumulation tables are both built from Tabl(0) and handed with the name "t"
            // to SqlSorti.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t",TOrder,TKumul);
        }

        /// <summary>
        /// Prints one data row: the counter followed by the nine values t[0] to t[8]. That gives
        /// ten cells, matching the ten p01 widths in Init. Adding a column means changing A90, both
        /// header rows and all four ten-cell styles together.
        /// </summary>
        public void A01() {
            DruP("p01",p1,
                        t[0],
                        t[1],
                        t[2],
                        t[3],
                        t[4],
                        t[5],
                        t[6],
                        t[7],
                        t[8]);
            // Incremented after printing, so rows read 1, 2, 3 and so on in print order.
            p1 = p1 + 1;
        }
        /// <summary>
        /// Closing section: reserves space through LineMin, LineMinAdd and LineMove, then prints
        /// the legend.
        /// </summary>
        public void A02() {
            LineMin(1, "p01");
            LineMinAdd(5, "l01");
            LineMove(1, 10);
            // The l01 style has two cells of widths 22 and 31, so each legend line gives a label
            // and its explanation. The first line fills only the label cell.
            DruP("l01", "LEGENDA:");
            DruP("l01", "N/B:" , " Ceny netto/brutto B-brutto, N-netto");
            DruP("l01", "Dekretacja do_fk:", "T-tak, N-nie");

        }

        /// <summary>
        /// Declares every row style by name before printing. Each Rtf call appends one cell, given
        /// as a width, font, alignment with border, a flag and three colours, and the number of
        /// calls per name sets that row's cell count. The FormatRow, TopBorder, BottomBorder and
        /// SeparatorBeforeFirstColumn calls then adjust the rows by name.
        /// </summary>
        public override void Init() {
            // The x00 to x04 rows share three cells of widths 37, 5 and 43, all in Courier New 10
            // and dark slate gray. They differ only in alignment and in the flag, which is false
            // for every x04 cell.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left  | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left  | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left  | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center| Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center| Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center| Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center| Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left  | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center| Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right | Alignment.Border, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right | Alignment.Border, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left  | Alignment.Border, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left  | Alignment.Border, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21, p22, p00 and p01 all use the same ten widths in the same order: 4, 7, 25, 14,
            // 9, 8, 10, 7, 6 and 5, a total of 95. Keeping them identical is what lines data cells
            // up under their captions.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "25X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "25X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 matches the data row's widths but is red, with left and right alignment on its
            // early columns; its flag is false on the first two cells only.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left  | Alignment.Border, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Left  | Alignment.Border, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "25X", Fonts.Arial8, Alignment.Left  | Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Left  | Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right | Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Data row style used by A01: names and descriptions are left-aligned, while the
            // counter and short codes are centred.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "25X", Fonts.Arial8, Alignment.Left  | Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left  | Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Left  | Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Center| Alignment.Border, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The legend rows l00 and l01 share widths 22 and 31; l00 is red and centred, l01
            // black and left-aligned.
            Rtf("l00", "22X", Fonts.Arial9, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("l00", "31X", Fonts.Arial9, Alignment.Center| Alignment.Border, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("l01", "22X", Fonts.Arial9, Alignment.Left  | Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("l01", "31X", Fonts.Arial9, Alignment.Left  | Alignment.Border, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Row-level settings are applied after the cells exist, by style name, so each name
            // here must match one declared by Rtf above.
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4,0,5,4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01",0,3,1,4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0,3,1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0,0,5,0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0,0,5,0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1,0,5,0, 2,Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04",0,3,1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("l01", false);
            // Both header rows and the data row get the same top and bottom border settings across
            // all ten columns, so the table's grid runs unbroken from caption to last row.
            FormatRow("p21",2,0,0,3,3,Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21",0,10,0,3, KnownColor.Black);
            BottomBorder("p21",0,10,1,3,0, KnownColor.Black);
            FormatRow("p22",1,0,0,3,3,Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p22",0,10,0,3, KnownColor.Black);
            BottomBorder("p22",0,10,1,3,0, KnownColor.Black);
            FormatRow("p01", 1,0,0,3,3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 10,0,3, KnownColor.Black);
            BottomBorder("p01", 0, 10,1,3,0, KnownColor.Black);
            FormatRow("l01", 0,0,0,0,6, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
