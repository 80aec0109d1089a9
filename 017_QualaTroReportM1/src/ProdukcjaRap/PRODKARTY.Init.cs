/*
 * Declares the layout of the PRODKARTY report in one Init override, without reading any data. It
 * first declares the cells of five x rows (x00 to x04) and five p rows (p00 to p04) through Rtf.
 * It then sets margins, scale and a separator, and applies FormatRow and border calls per row.
 * Each x row gets three CourierNew10 cells in DarkSlateGray. p00 gets 15 Arial8 cells in Red, and
 * p01 to p04 get 15 Arial8 or Arial8Bold cells in Black. The calls at the end name rows by the
 * same id strings given to Rtf, so renaming an id means changing it in both places.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{                                               using System; using System.Linq; using System.Text; using System.Data; using System.Drawing; using Algor; using static Algor.Fonts; using HA = Algor.Alignment;
    public partial class PRODKARTY : ReportBase
    {
        public override void Init()
        {
            // Each Rtf call passes a row id, a width or format spec, a font, an alignment, a flag
            // and three colours. Every x row uses the widths 37, 5 and 34 in that order, 76 in
            // all. The x rows differ only in alignment and the flag.
            Rtf("x00", "37X", CourierNew10,     HA.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // +28  Col1-2,11-29 Col-31-37:----------------Nr ProdKarty-----------------
            Rtf("x00", "5X", CourierNew10,      HA.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Data---------
            Rtf("x00", "34X", CourierNew10,     HA.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //-----------Magazyn------------

            // x01 is the only x row with all three cells centred; x00 has all three left-aligned.
            Rtf("x01", "37X", CourierNew10,     HA.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Col1-2: symbol Col-4-10:--data-- Col11-28-opisproduktu-- Col-31-37:----------------NrMag------------------
            Rtf("x01", "5X", CourierNew10,      HA.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Id produkcji 
            Rtf("x01", "34X", CourierNew10,     HA.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //Magazyn

            Rtf("x02", "37X", CourierNew10,     HA.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Col1-2-Symbol Col-4-10:--Data---- Col11-28-----Ilosc-------- Col-31-37:----------------Uwagi-------------------
            Rtf("x02", "5X", CourierNew10,      HA.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Data---------
            Rtf("x02", "34X", CourierNew10,     HA.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // ----Notatki------------

            Rtf("x03", "37X", CourierNew10,     HA.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Col-1-2: symbol Col-4-10:----data---- Col11-28-wlasciciel-- Col-31-37:----------------Uwagi------ ------------
            Rtf("x03", "5X", CourierNew10,      HA.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Data---------
            Rtf("x03", "34X", CourierNew10,     HA.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //----Uwagi---------

            // x04 is the only x row with the flag false on all three cells. It is also the row
            // named in SeparatorBeforeFirstColumn and given a BottomBorder below.
            Rtf("x04", "37X", CourierNew10,     HA.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //Col-1-2:Symbol Col-4-10:---------Data--------- Col11-28-Ilosc wyt.-- Col-31-37:----------------Nr. zlecenia-----------
            Rtf("x04", "5X", CourierNew10,      HA.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); // Data---------
            Rtf("x04", "34X", CourierNew10,     HA.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); //Nr. zlecenia---------

            // p00 declares 15 cells like p01 to p04, but its widths total 174
            // (3+12+12+24+12+9+8+18+9+9+9+9+16+11+13), against 194 for p01 and p02. It is the only
            // row in Red, and it gets no FormatRow or border call in this method.
            Rtf("p00", "3X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //● #-
            Rtf("p00", "12X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //● # Kod produktu-
            Rtf("p00", "12X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //- Nr. seryjny-
            Rtf("p00", "24X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //-Cecha-----------
            Rtf("p00", "12X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Ilosc 1 --
            Rtf("p00", "9X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   // j.m.-
            Rtf("p00", "8X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //Data prod-
            Rtf("p00", "18X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //---Nr zlecenia---
            Rtf("p00", "9X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Roz. obj 
            Rtf("p00", "9X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Rez. obj
            Rtf("p00", "9X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Zam. obj
            Rtf("p00", "9X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  //  Obj.Zam. pko-
            Rtf("p00", "16X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Wyt. do prod.--
            Rtf("p00", "11X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Pozostalo - 
            Rtf("p00", "13X", Arial8, HA.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);  // Ilosc norm.--

            // The 15 widths here, in order, are 3, 13, 13, 13, 13, 11, 9, 31, 9, 9, 9, 9, 28, 11
            // and 13. The first six cells are left-aligned except the centred second one, and all
            // cells from the seventh on are centred.
            Rtf("p01", "3X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //.trim() ● #-| 1
            Rtf("p01", "13X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //25039914 # Kod produktu-- 2
            Rtf("p01", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //13234 Nr. seryjny 3
            Rtf("p01", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // ----Cecha----4
            Rtf("p01", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //Ocena bakt.-5
            Rtf("p01", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //Ilosc 1 --6

            Rtf("p01", "31X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // j.m.- 7, 8 9 
            Rtf("p01", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Data prod-10
            Rtf("p01", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //---Nr zlecenia---11
            Rtf("p01", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Roz. obj 12
            Rtf("p01", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); // ? Rez. obj 13
            Rtf("p01", "28X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //Obj. zam. pkoj-15

            Rtf("p01", "11X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Wyt. do prod.16
            Rtf("p01", "13X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Pozostalo

            // p02 repeats p01 in every argument but the row id: the same widths, alignments, font,
            // flag and colours. The only difference between the two rows is the second argument of
            // their FormatRow calls, 2 for p01 and 1 for p02.
            Rtf("p02", "3X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // 1~ ubt pko-
            Rtf("p02", "13X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //25039914 # Kod produktu--
            Rtf("p02", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //13234 Nr. seryjny
            Rtf("p02", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //----cecha----
            Rtf("p02", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //ocena bakt.
            Rtf("p02", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //---Ilosc 1---
            Rtf("p02", "31X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //j.m.------
            Rtf("p02", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Data prod-
            Rtf("p02", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //---Nr zlecenia---
            Rtf("p02", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Roz. obj 
            Rtf("p02", "9X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); // ? Rez. obj 
            Rtf("p02", "28X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //Obj. zam. pkoj-
            Rtf("p02", "11X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Wyt. do prod.
            Rtf("p02", "13X", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Pozostalo 

            // p03 mixes width specs with other spec strings: "Add.MM.yyyy" in cells 6, 7 and 9,
            // and a braced numeric pattern in cells 14 and 15. Cells 3 to 5 are the only p03 cells
            // with the flag false.
            Rtf("p03", "3X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //.Trim() ●#-|
            Rtf("p03", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //25039914 # | Kod produktu-
            Rtf("p03", "13X", Arial8, HA.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //13234 | Nr. seryj
            Rtf("p03", "13X", Arial8, HA.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //-------cecha-----
            Rtf("p03", "13X", Arial8, HA.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //ocena bakt.
            Rtf("p03", "Add.MM.yyyy", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //Ilosc 1 no bold
            Rtf("p03", "Add.MM.yyyy", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //---Data prod-|
            Rtf("p03", "30X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //||---Nr zlecenia---
            Rtf("p03", "Add.MM.yyyy", Arial8, HA.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //-------j.m--------
            Rtf("p03", "8X", Arial8, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Roz. obj 
            Rtf("p03", "10X", Arial8, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); // ? Rez. obj 
            Rtf("p03", "16X", Arial8, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Zam. obj 
            Rtf("p03", "26X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //Obj. zam. pkoj-
            // The text inside the braces has the three sections of a .NET custom numeric format:
            // positive, negative and zero. A zero value takes the third section, a single space,
            // and so shows blank; a negative value gets a leading minus. The spaces between digit
            // groups are literals. For example, 1234567.5 through the first section gives "1 234
            // 567", then the culture's decimal separator, then "50".
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Arial8, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Wyt. do prod.......
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Arial8, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Pozostalo....

            // p04 keeps p03's alignment in every cell and p03's specs in cells 1 to 3, 6 to 9 and
            // 13 to 15. It changes cells 4 and 5 to "27Z" and "11X" and widens cells 10 to 12 from
            // 8, 10 and 16 to 18, 20 and 23. Every cell except the third to fifth uses Arial8Bold.
            Rtf("p04", "3X", Arial8Bold, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //.Trim(),'●','#','-',-|-|-|
            Rtf("p04", "13X", Arial8Bold, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //25039914-----#----------------------Kod-produktu-
            Rtf("p04", "13X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //13234 |
            // "27Z" is the only spec in this method ending in Z rather than X.
            Rtf("p04", "27Z", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //-|-------Żeliwny-Bęben---Cecha-------
            Rtf("p04", "11X", Arial8, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //Ocena-bakt--
            Rtf("p04", "Add.MM.yyyy", Arial8Bold, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Arial8Bold, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "30X", Arial8Bold, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The ninth p04 cell is the only p04 cell with the flag false; in p03 the same cell
            // has it true.
            Rtf("p04", "Add.MM.yyyy", Arial8Bold, HA.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "18X", Arial8Bold, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20X", Arial8Bold, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "23X", Arial8Bold, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "26X", Arial8Bold, HA.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Arial8Bold, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Arial8Bold, HA.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



            // These calls come after every Rtf declaration, so each row id they name already has
            // its cells declared. MarginesInit and Skala take only numbers and no row id.
            MarginesInit(0, 5, 0, 0);
            Skala(100, 95);
            // x04 is the only row passed to SeparatorBeforeFirstColumn, with false as the second
            // argument.
            SeparatorBeforeFirstColumn("x04", false);

            // x01 is the only x row given both a TopBorder and a BottomBorder. x00 gets no
            // FormatRow at all.
            FormatRow("x01", 4, 0, 5, 4, 2, CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more numeric argument than TopBorder. The 3 after the leading
            // 0 equals the number of cells each x row declares above.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get identical FormatRow calls, with every numeric argument zero except
            // the third, 5, and no border call.
            FormatRow("x02", 0, 0, 5, 0, 0, CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, CourierNew10, KnownColor.DarkSlateGray);

            // x04 shares the third argument 5 with every other formatted x row, and its bottom
            // border repeats x01's arguments exactly.
            FormatRow("x04", 1, 0, 5, 0, 2, CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);



            // The p rows are formatted with CourierNew12 although their cells were declared with
            // Arial8 or Arial8Bold. The four calls differ only in the second argument (2, 1, 4, 4)
            // and, for p04, in the last two numbers: 4 instead of 3.
            FormatRow("p01", 2, 0, 0, 3, 3, CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 4, 4, CourierNew12, KnownColor.Black);

            // The 15 after the leading 0 equals the cell count of each of p01 to p04, just as 3
            // does for the x rows. Adding or removing a cell leaves this count unmatched unless it
            // is changed too. In these p row calls, the fourth argument repeats the last FormatRow
            // value for the row: 3 here, 4 for p04.
            TopBorder("p01", 0, 15, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 15, 2, 3, 0, KnownColor.Black);

            TopBorder("p02", 0, 15, 2, 3, KnownColor.Black);
            BottomBorder("p02", 0, 15, 2, 3, 0, KnownColor.Black);

            // p03 passes 1 as the third border argument on both sides, where p01 and p02 pass 2.
            TopBorder("p03", 0, 15, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 15, 1, 3, 0, KnownColor.Black);

            // p04 is the only p row whose top and bottom borders differ: 1 on top and 2 at the
            // bottom.
            TopBorder("p04", 0, 15, 1, 4, KnownColor.Black);
            BottomBorder("p04", 0, 15, 2, 4, 0, KnownColor.Black);

        }
    }
}
