/*
 * Builds a listing of document symbols for one year. A00 drives the run: it opens the query from
 * A90, prints the title block and column headings once through A91, and passes 91 and 92 to Header
 * and Footer. It then hands the TOrder and TKumul tables to SqlSorti. A01 prints one data row from
 * the nine values in t, numbered by p1, and A02 prints a legend block. Init declares every row
 * template that DruP prints into. The fields pocz_rap, kon_rap, selekcja and p1 are state shared
 * by these sections, and A00 sets them around each call, so the order of its steps decides what
 * the heading and closing rows show.
 */
#pragma warning disable 0219, 1591

using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LanbeNor
{
   /// <summary>
   /// Each A-numbered method is one section of the report, and all of them print through templates
   /// named in Init.
   /// </summary>
   public class BKA05DRU : QualaTro.Algor.ReportBase
   {
      /// <summary>
      /// Puts the query text into s1 and opens it under index 0. Its nine output columns, in order,
      /// line up with the nine values t[0] to t[8] that A01 prints and with the nine headings after
      /// Lp. in A91.
      /// </summary>
      public void A90()
      {
         // select
         s1 = @"
                select
            	        xxx.sd					                as sd,
            	        xxx.opis					            as opis,
            	        xxx.typ_velsavik				                as typ_velsavik,
            	        case when xxx.koszty='f' then 'NIE'::varchar
            	        when xxx.koszty='t' then 'TAK'::varchar end		as koszty,
            	        xxx.numrm					            as numeracja,
            	        case when xxx.bloka='f' then 'NIE'::varchar
            	        when xxx.bloka='t' then 'TAK'::varchar end		as bloka,
            	        coalesce(xxx.rej_vat,'')::varchar				as rej_vat,
            	        case when xxx.zm_dat='f' then 'NIE'::varchar
            	        when xxx.zm_dat='t' then 'TAK'::varchar end		as zm_dat,
            	        coalesce(xxx.aut_pk,'')::varchar				as rej_vat
            	from :select 
                order by sd
            ";
         SqlSetCommand(s1); SqlOpenQuery(0); // select xxx.sd, xxx.opis, xxx.typ_velsavik, case when xxx.koszty='f' then 'NIE'::varchar when xxx.koszty='t' then 'TAK'::varchar end as koszty, xxx.numrm, case when xxx.bloka='f' then 'NIE'::varchar when xxx.bloka='t' then 'TAK'::varchar end as bloka, coalesce(xxx.rej_vat,'')::varchar as rej_vat, case when xxx.zm_dat='f' then 'NIE'::varchar when xxx.zm_dat='t' then 'TAK'::varchar end as zm_dat, coalesce(xxx.aut_pk,'')::varchar as rej_vat from :select order by sd
      }

      /// <summary>
      /// Prints the title block and the two heading rows. The value of the KA05_rok entry of the
      /// KA05 tool strip is turned into text with ToString and appended to the report title. p07
      /// prints pocz_rap, which A00 sets to "Początek raportu" only around the first call and
      /// clears right after. Any later run of this section therefore prints an empty first row.
      /// </summary>
      public void A91()
      {
         // sekcja_selekcji
         cb = GetToolStripValue("KA05", "KA05_rok");
         raport_strona = true /* T,+*/ ; // strona = T
         raport_move = true /* T,+*/ ; // przemieszczaj_po_stronach = T
         raport_nazwa = "Symbole dowodów roku " + cb.ToString();
         raport_selekcja = true /* T,+*/ ; // czy__wyswietla__selekcje = T
         raport_nazwa_rm1 = ""; // raport_nazwa_miej_zrodl_danych1
         raport_nazwa_rm2 = ""; // raport_nazwa_miej_zrodl_danych2
         RunAlgor("NAGLOWEK0", 0);
         DruP("p07", pocz_rap); // +1/1/ O24 <> pocz_rap
         LineMove(1, 2); // skok o 2 linii
         // Headings take two rows of ten cells, one per column of p01 and p02 in Init. p01 holds
         // the first word of each heading and p02 the second word or a blank, so column 4 reads
         // "Typ" over "dowodu" and column 8 reads "Rejestr" over "VAT".
         DruP("p01", "Lp.", "Symbol", "Opis", "Typ", "Koszty", "Numeracja", "Blokada", "Rejestr", "Zmiana", "Aut. PK");
         DruP("p02", " ", "dowodu", " ", "dowodu", " ", " ", " ", "VAT", "dat", " ");
      }

      /// <summary>
      /// Prints kon_rap into the wide first cell of p08. A00 keeps kon_rap empty until its last
      /// step sets "Koniec raportu", so any run of this section before that step prints a blank
      /// row.
      /// </summary>
      public void A92()
      {
         DruP("p08", kon_rap); // +1/1/ O24 <> kon_rap
      }

      /// <summary>
      /// Runs the setup in a fixed order. p1 starts at 1 so the first data row is numbered 1.
      /// pocz_rap holds its text only while A91 runs directly, and selekcja is true only around
      /// that same call. The query from A90 is opened before the sort step, and kon_rap gets its
      /// text last.
      /// </summary>
      public void A00()
      {
	p1 = 1; // linia = 1 /L,I
         pocz_rap = "Początek raportu"; // pocz_rap
         kon_rap = ""; // kon_rap
         raport = "BKA05DRU"; // Opis kartki +1
         A90(); // #
         selekcja = true /* T,+*/ ; // Wyswietlaj selekcję?
         A91(); // &
         // Switched off right after the direct call to A91, so only that run sees selekcja set.
         selekcja = false /* T,+*/ ; // Wyswietlaj selekcję?
         // The numbers passed here equal the suffixes of A91 and A92, the heading and closing
         // sections of this class.
         Header(raport, 91); // Header(Raport, PowtKol)
         Footer(raport, 92); // Footer(Raport, PowtKol)
         // Cleared only after A91 has printed it and Header has been set, so the start text is not
         // repeated.
         pocz_rap = ""; // pocz_rap
         // Both tables are created with Tabl(0) just before SqlSorti, which receives them along
         // with the name "t", the same name as the array A01 reads.
         TOrder = Tabl(0)         ; // Ordered Table
         TKumul = Tabl(0)         ; // Kumulative Table
         SqlSorti("t", TOrder, TKumul); // Sorti(+Tabl..)
         // Set only after SqlSorti returns, so A92 has the end text from this point on.
         kon_rap = "Koniec raportu"; // kon_rap
      }

      /// <summary>
      /// Prints one data row into p03: the running number p1 in the Lp. column, then t[0] to t[8]
      /// in the column order of the query. p1 rises by one after each row, so the third call prints
      /// 3. Only A00 resets it.
      /// </summary>
      public void A01()
      {
         DruP("p03", p1, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8]);
         p1 += 1; // linia + 1
      }

      /// <summary>
      /// Prints a legend for the coded columns. LineMin and LineMinAdd are called with the p03 and
      /// l01 templates and the counts 1 and 5, followed by a 10-line move. All five DruP calls then
      /// use l01, whose two cells are 12 and 31 wide. The first call passes one value, so it fills
      /// only the left cell.
      /// </summary>
      public void A02()
      {
	LineMin(1, "p03"); // ucieczka < linia
         LineMinAdd(5, "l01"); // +5/ l01
         LineMove(1, 10); // skok o 10 linii
         DruP("l01", "LEGENDA:");
         DruP("l01", "Typ dowodu:", " D-dowody księgowe, B-bank, K-kasa, S-sprzedaż, Z-zakup");
         DruP("l01", "Numeracja:", "M-miesięczna, R-roczna");
         DruP("l01", "Rejestry VAT:", "S-sprzedaż, Z-zakup, X-sprzedaż / zakup");
         DruP("l01", "Aut. PK -", "Automatyczny PK");
      }

      /// <summary>
      /// Declares every row template DruP prints into. Each Rtf call appends one cell to the named
      /// template, with a width code, font, alignment, a flag and three colours. The number of
      /// calls per name is the number of cells that template holds: three for each of x00 to x04,
      /// ten for each of p00 to p03, p07 and p08, and two for each of l00 and l01. The calls after
      /// Skala then adjust whole templates by name.
      /// </summary>
      public override void Init()
      {
         // The x templates all use widths 37, 5 and 43, 85 in all. They differ only in alignment
         // and, for x04, the flag set to false.
         Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CenterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CenterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CenterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x01", "37X", Fonts.CourierNew10, Alignment.BeforeOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x01", "5X", Fonts.CourierNew10, Alignment.BeforeOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x01", "43X", Fonts.CourierNew10, Alignment.BeforeOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x02", "37X", Fonts.CourierNew10, Alignment.AfterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x02", "5X", Fonts.CourierNew10, Alignment.BeforeOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CenterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x03", "37X", Fonts.CourierNew10, Alignment.AfterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x03", "5X", Fonts.CourierNew10, Alignment.BeforeOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x03", "43X", Fonts.CourierNew10, Alignment.AfterOnWidth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x04", "37X", Fonts.CourierNew10, Alignment.AfterOnWidth, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CenterOnWidth, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CenterOnWidth, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
         // p00 to p03 share the widths 4, 7, 31, 6, 6, 9, 6, 6, 6 and 7, 88 in all. A heading cell
         // in p01 or p02 therefore lines up with the matching data cell in p03.
         Rtf("p00", "4X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "31X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "9X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "4X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "31X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "9X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p01", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "4X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "31X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "9X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p02", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "4X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // In the data row only the third cell, the opis text, is centred; the heading cells above
         // it use BeforeOnWidth.
         Rtf("p03", "31X", Fonts.Arial9, Alignment.CenterOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "9X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "6X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p03", "7X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p07 and p08 are one 24-wide cell followed by nine 1-wide cells. A91 and A92 fill only
         // the first cell, with pocz_rap and kon_rap.
         Rtf("p07", "24X", Fonts.Arial9, Alignment.CenterOnWidth, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p07", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "24X", Fonts.Arial9, Alignment.CenterOnWidth, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         Rtf("p08", "1X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
         // l01 is the template A02 prints the legend with: a 12-wide label cell and a 31-wide text
         // cell, both centred.
         Rtf("l00", "12X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("l00", "31X", Fonts.Arial9, Alignment.BeforeOnWidth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("l01", "12X", Fonts.Arial9, Alignment.CenterOnWidth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("l01", "31X", Fonts.Arial9, Alignment.CenterOnWidth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Skala(1, 97);
         SeparatorBeforeFirstColumn("x04", false);
         // x01 and x04 get both a FormatRow and a BottomBorder, x01 also a TopBorder, while x02
         // and x03 get only FormatRow with zero in most of its numeric arguments.
         FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
         TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
         BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
         FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
         FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
         FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
         BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
         SeparatorBeforeFirstColumn("p07", false);
         SeparatorBeforeFirstColumn("p08", false);
         SeparatorBeforeFirstColumn("l01", false);
         // p01, p02 and p03 get the same TopBorder and BottomBorder arguments, so the two heading
         // rows and the data rows are drawn with matching borders. The p01 FormatRow differs from
         // p02 and p03 only in its first argument.
         FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
         TopBorder("p01", 0, 10, 0, 3, KnownColor.Black);
         BottomBorder("p01", 0, 10, 0, 3, 0, KnownColor.Black);
         FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
         TopBorder("p02", 0, 10, 0, 3, KnownColor.Black);
         BottomBorder("p02", 0, 10, 0, 3, 0, KnownColor.Black);
         FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
         TopBorder("p03", 0, 10, 0, 3, KnownColor.Black);
         BottomBorder("p03", 0, 10, 0, 3, 0, KnownColor.Black);
         // l01 takes its FormatRow settings last, and its first-column separator was switched off
         // earlier along with those of p07 and p08.
         FormatRow("l01", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
      }
   }

}

#pragma warning restore 0219, 1591
