/*
 * Builds a report of receipt values per warehouse and per document type. A90 loads company data
 * and the allowed document types, then runs a grouped query that sums rounded quantity times price
 * for each warehouse and document. A91 sets the report title and prints the column header. A00
 * resets the counters, runs 90 and 91, and passes order and accumulation tables to SqlSorti. A01
 * prints a detail row and adds its value to the subtotal w and the grand total w1; A02 prints and
 * clears w, while A03 prints w1. Init defines the layout rows that these methods print with.
 */
using QualaTro.Algor;
using System.Linq;
using System.Drawing;

namespace QualaTro.Report.F1.Sikm01
{
    public class SIKM01 : ReportBase
    {
        public void A90()
        {
            // TFirma keeps the first row of company fields from the view.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect();
            // coalesce turns a null SIKM01DOK parameter into '.', which inside ^(.)$ matches any
            // document code of exactly one character.
            SqlSetCommand("select coalesce(iksys.parametry('SIKM01DOK'::text),'.')");
            SqlOpenQuery(0);
            DOK = (object[])ReadSelect();

            // Each warehouse and document pair gives one row: a padded warehouse key, the
            // warehouse label, the document label and the summed value. The movement join is a
            // LEFT JOIN, so a warehouse with no matching movements still appears, with '' and 0
            // from coalesce. The unanchored opera~'1|5' matches any opera containing 1 or 5.
            // EXISTS keeps only warehouses linked in mg_dowody_combo to an allowed document type
            // whose opera is not 'U'. <DOK> and LEFTWHERE are placeholders filled in below.
            s1 = @"
            	  SELECT
            	  lpad(mag.magazyn,10,'0'),
            	  max(mag.magazyn||'-'||mag.nazwa) AS mg,
                   coalesce(max(dok.typdo||' - '||dok.nazwa),''),
                   coalesce(sum(round(ilosc*cena0,2)),0)
                   FROM mg_magazyny mag
                   left join mg_velsavik velsavik ON velsavik.id_mg_magazyny = mag.id  and velsavik.opera~'1|5' and  LEFTWHERE
            			and id_mg_dowody in (select  id from mg_dowody where typdo~'^(<DOK>)$')
                   LEFT JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id
                   LEFT JOIN mg_dowody dok on dok.id=velsavik.id_mg_dowody
                   where true
                   and exists (select 1 from mg_dowody_combo c
            			left join  mg_dowody d1 on d1.id=c.id_mg_dowody
            			where typdo~'^(<DOK>)$' and d1.opera<>'U' and c.id_mg_magazyny=mag.id
            		  )
                   group by mag.id,velsavik.id_mg_dowody
                   order by 2,3
            	";
            // Both regex placeholders get the same value; for example, a parameter of 'AB|CD'
            // yields ^(AB|CD)$, which matches exactly those two codes.
            s1 = Replace(s1, "<DOK>", DOK[0]);
            // The user's condition goes into the ON clause of the LEFT JOIN, not into WHERE.
            // Filtered-out movements therefore leave their warehouse in the result with value 0,
            // and an empty selection becomes the always-true condition.
            s1 = WarSelekt != ""
            ? Replace(s1, "LEFTWHERE", " " + WarSelekt)
            : Replace(s1, "LEFTWHERE", "true");
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie przyjęć z podziałem na magazyny";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");
            selekcja = false;
            // The three header captions go to the three p01 cells declared in Init.
            DruP(new string[] { "p01", "Magazyn", "Dokument", "Wartość" });
        }

        public void A00()
        {
            // All three counters are zeroed here, so repeated runs do not carry totals over.
            lp = 0;
            w = 0;
            w1 = 0;
            // selekcja is true while A90 runs, and A91 sets it back to false after the title block
            // is built.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(10, 0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // In t, index 1 holds the warehouse label, index 2 the document label and index 3 the
            // sum; index 0, the padded key, is not printed.
            lp = lp + 1;
            DruP("p02", t[1], t[2], t[3]);
            // w is the per-warehouse subtotal and w1 the running grand total. For example, rows of
            // 100.00 and 50.50 in one warehouse leave w at 150.50 and add the same amount to w1.
            w = w + t[3];
            w1 = w1 + t[3];
            // mag keeps the label of the last row read, so that A02 can name the subtotal it
            // prints.
            mag = t[1];
        }

        public void A02()
        {
            // The subtotal is printed before w and lp are cleared, so the next warehouse starts at
            // zero; w1 is left unchanged.
            DruP("p03", "Razem " + mag, "", w);
            w = 0;
            lp = 0;
        }

        public void A03()
        {
            // The grand total's caption goes in the document column, and the warehouse column
            // stays empty.
            DruP("p03", "", "Razem wszystkie magazyny", w1);
        }

        /// <summary>
        /// Builds the selection dialog: a date-range field on velsavik.data, preset to today's date in
        /// yyyy-MM-dd form. Its result becomes WarSelekt.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "magazyn";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            // The field names are passed as the literal velsavik.data rather than the fieldName
            // set above, with the caption Zakres and the operator "=" paired with today's date dd
            // as the preset.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "velsavik.data", "velsavik.data", "velsavik.data", widocznosc, "Zakres", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
        }

        public override void Init()
        {
            // The x00–x04 rows each declare three cells with widths 37X, 5X and 43X, and each
            // differs only in alignment and in the boolean flag.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CenterLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.CenterRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CenterLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CenterLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("p00", "28X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "41X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "38X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "50X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "17X", Fonts.Arial9, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 and p03 match the three printed columns. The value cell's format has positive,
            // negative and zero sections, and the zero section is empty.
            this.Rtf("p02", "38Z", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "51Z", Fonts.Arial9, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "38X", Fonts.Arial9Bold, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "51X", Fonts.Arial9Bold, Alignment.CenterLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00;}", Fonts.Arial9Bold, Alignment.CenterRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // The x rows get their spacing and borders here, and the p rows further down, once all
            // cell styles above are declared.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 3, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 3, 2, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 3, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 3, 0, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 3, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 3, 0, 3, 0, KnownColor.Black);
        }
    }
}
