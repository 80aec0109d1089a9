/*
 * Builds a report of materials returned from projects. A90 reads company data, then the material
 * lines that belong to a project and have a negative quantity, sorted by warehouse, project,
 * document type and date. A91 sets the page header and column titles. A00 resets the counters,
 * passes 90 and 91 to RunAlgor and Header, and sorts into the row array t. A01 handles each row:
 * it prints it when the flag an is set and adds its value to a per-warehouse subtotal w and a
 * grand total w1. A02 prints and clears w, A03 prints w1, A99 defines the selection form and Init
 * defines the row formats.
 */
using QualaTro.Algor;
using System.Drawing;


namespace QualaTro.Report.F1.Sikm01
{
    public class SIKM05 :  ReportBase

    {

        #region SQLe

        public void A90()
        {

            // Company names, address and tax data are read into TFirma before the main query,
            // because the main query reopens the same cursor 0.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);

            

            // Only rows with ilosc<0 are taken, so the query negates the quantity to print it as
            // positive. Value is round(-ilosc*cena0, 2), with 0 when either is null; for example
            // ilosc -4 and cena0 2.50 give ilosc 4 and wartosc 10.00. The nazwa column appends ' -
            // ' and indek_eto only when indek_eto is not null. Left joins keep rows whose
            // dictionary entries are missing. The twelve columns map in order onto t[0]..t[11] in
            // A01. ORDER BY 5 sorts first by the fifth column, magazyn, which groups rows per
            // warehouse for the subtotals.
            s1 = @"
            	 select
            		produkcja.projekt_numer(m.id_projekt::bigint) as projekt,
            		typdo,m.data,osoba_odb,magazyn as magazyn,s.indek as indeks,
            		s.nazwa||coalesce(' - '||s.indek_eto,'') as nazwa,jmiar as jm,
            		coalesce(ilosc,0)*(-1) as ilosc,
            		coalesce(cena0,0) as cena,
            		coalesce(round(ilosc*(-1)*cena0,2),0) as wartosc,
            		mag.magazyn||' '||mag.nazwa
            	 from produkcja.materialy  m
            	 left join mg_slin s on s.id=m.id_mg_slin
            	 left join mg_jmiar mj on mj.id=m.id_mg_jmiar
            	 left join mg_magazyny mag on mag.id=m.id_mg_magazyny
            	 left join produkcja.projekt p on p.id=m.id_projekt
            	 left join produkcja.projekt_rejestr rej on rej.id=p.id_projekt_rejestr
            	 left join mg_dowody velsavik on velsavik.id=m.id_mg_dowody
            	 WHERE m.id_projekt is not null and m.ilosc<0
              	 ORDER BY 5,1,2,3;
            	";

            // The template holds the uppercase word WHERE once, so a condition c turns it into
            // "WHERE c AND m.id_projekt is not null ...". That joins the form's condition to the
            // fixed filters. An empty WarSelekt leaves the query as written.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", " WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        #endregion
        #region Naglowek strony

        /// <summary>
        /// Nagłówek strony.
        /// </summary>

        public void A91()
        {
            // Header flags and title for the page; the two extra title lines are left empty.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie zwrotów na projekt - szczegółowo";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK1");
            selekcja = true;

            // The first array element names the row format p01, and the eleven titles after it
            // fill that format's eleven columns defined in Init.
            DruP(new string[] {"p01","Projekt","Dok.","Data","Pobierający","Mg.","Indeks","Nazwa","J.m.","Ilość","Cena","Wartość" });
        }

        #endregion

        #region Wydruk

        public void A00()
        {
            // When the detail checkbox has no value, an becomes false, so only warehouse subtotals
            // and the grand total are printed.
            an = IsEmpty(an) ? false : an;
            // The line counter and both totals start from zero on every run, so a second run in
            // the same instance does not carry over sums.
            lp = 0;
            w = 0;
            w1 = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            // The order and accumulation tables are handed with the name t to SqlSorti; t is the
            // row array that A01 reads.
            TOrder = Tabl(4);
            TKumul = Tabl(2, 0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01()
        {
            // lp counts every row, printed or not.
            lp += 1;

            if (an)
            {
                // Detail row in format p02: t[0]..t[10] fill its eleven columns, with the data
                // column shown as yyyy-MM-dd and the last three as quantity, price and value.
                DruP("p02",
                     t[0], t[1], t[2], t[3], t[4],
                     t[5], t[6], t[7], t[8], t[9], t[10]);
            }

            // t[10] is wartosc, already rounded to two decimals by the query. It is added to both
            // totals whether or not the row is printed. For rows worth 10.00 and 5.25, w and w1
            // both reach 15.25.
            w += t[10];
            w1 += t[10];
            // magazyn keeps the warehouse code and name of the last row read. A02 must run after a
            // group's last row and before the next group's first A01 call overwrites it.
            magazyn = t[11];

        }


        public void A02()
        {
            // Subtotal row in format p03: the warehouse label goes in the first column, w in the
            // eleventh, and the columns between are blank.
            DruP("p03", magazyn,"","","","","" ,"" ,"" ,"" ,"" ,w);
            LineMove(1,"p01");
            // Only the subtotal is cleared; w1 keeps growing until A03. After the example above, w
            // is 0 and w1 stays 15.25.
            w = 0;
        }

        public void A03()
        {
            // The grand total covers every row, including those not printed when an is false.
            DruP("p03", "Razem", "", "", "", "", "", "", "", "", "",  w1);
        }
        #endregion

        #region MMenu

        public void A99()
        {
            // These shared attribute fields are passed into each WARS call below; the calls supply
            // their own field names and labels as literals.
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

            // Today's date, formatted yyyy-MM-dd, is the default value of the date field, combined
            // with the "=" operator.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            

            WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "data", "data", widocznosc,
                 "Zakres", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

            // The checkbox is bound to the variable an, which A00 defaults to false and A01 checks
            // before printing detail rows.
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "an", "", "", 1,
                 "Drukować szczegółowo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        }
        #endregion

        #region FORMATY

        public override void Init()
        {


        

            #region Atrybuty czcionek

            // Each of the x00 to x04 formats gets three column definitions with the same font and
            // colours, differing in alignment and the boolean flag.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray,
            KnownColor.DarkSlateGray, KnownColor.White);

            #endregion

            #region PAGE
            // p00 defines eleven columns like the print formats p01 to p03 below.
            Rtf("p00", "16X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 column definitions match the eleven header titles passed by A91.
            Rtf("p01", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "40X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "13X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The third column of p02 is the date from t[2], shown with the pattern yyyy-MM-dd.
            Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "38Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric formats use three .NET sections: positive, negative with a minus sign,
            // and zero. The zero section is a single space, so a zero quantity, price or value
            // prints blank. The two later formats add 0.00, so nonzero price and value show two
            // decimals.
            Rtf("p02", "{######## ### ##;-######## ### ##; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 also has eleven columns, matching the eleven values that A02 and A03 pass.
            Rtf("p03", "13X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "40Y", Fonts.Arial8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Of the three bold numeric columns, only the last receives a value; A02 and A03 pass
            // empty strings to the other two.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



            #endregion

            Orientacja(true);

            Skala(100, 100);

            SeparatorBeforeFirstColumn("x04", false);

            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The three print formats p01, p02 and p03 share the same row settings, so header,
            // detail and total rows line up.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // The border calls cover columns 0 to 11 of each print format; p01 passes 2 where p02
            // and p03 pass 0.
            TopBorder("p01", 0, 11, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 11, 2, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 11, 0, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 11, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 11, 0, 3, 0, KnownColor.Black);

        }

        #endregion

    }
}
