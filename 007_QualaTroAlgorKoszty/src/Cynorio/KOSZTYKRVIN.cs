/*
 * Builds a one-page cost reconciliation report: A00 names the report and runs A10, which seeds
 * session values from the user's month id and year/month fields, loads the firm row through A90,
 * and calls Header. A10 then prints four groups of account rows. Each group is filled into table
 * "A1" from OO lookups, printed with row style p03, summed into "Razem", and closed with a p04
 * totals row. Init defines the columns, fonts, margins and borders of the row styles p00–p04 that
 * the printing calls refer to by name. A99 configures an account-number parameter field.
 */
namespace QualaTro.Algor.Koszty.Cynorio
{
    using static Fonts;
    using static Alignment;
    using System.Drawing;

    public class KOSZTYKRVIN : ReportBase // zestawienie konta 490 ze zbiorczym
    {
        /// <summary>
        /// Configures the parameter bound to "s.konto": variable "kon", parameter "kkk", at most 10
        /// characters with no decimal places, colours given as semicolon-separated triplets, and a
        /// year/month combo added through ComboRokMc(true).
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 10;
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
            ComboRokMc(true);
        }

        public void A90() // projekty ogolne do naglowka
        {
            // A91 reads this row by position, so the column order here must stay in step with the
            // TFirma indexes used there.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            // TFirma is filled only here, so A90 must run before anything that draws TFirma; A10
            // calls it before Header.
            TFirma = (object[])ReadSelect();
        }

        public void A91()
        {
            Draw("STR", TFirma[0],      "Verdana", 10, 1,   0,  0, 0,  5,  5, 0);
            Draw("STR", TFirma[1],      "Verdana", 10, 1,   0,  0, 0,  5,  9, 0);
            Draw("STR", TFirma[2],      "Verdana", 10, 0,   0,  0, 0,  5, 13, 0);
            Draw("STR", TFirma[3],      "Verdana", 10, 0,   0,  0, 0,  5, 17, 0);
            Draw("STR", TFirma[4],      "Verdana", 8,  0,  55, 55, 55, 80,  5, 0);

            Draw("STR", "Krąg kosztów",                     "Verdana", 11, 1, 0, 0, 0, 90, 15, 0);
            Draw("STR", "uzg. zesp. \"5\" z 490 + \"6\" ",  "Verdana", 11, 1, 0, 0, 0, 10, 26, 0);
            Draw("STR", MiesiacRok(mcKala, rokKala),        "Verdana", 11, 1, 0, 0, 0, 93, 20, 0);

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 140,  5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 170,  9, 0);
            Draw("NRS", "Strona + | Strona +/ *",   "Verdana", 10, 0, 0, 0, 0, 167, 12, 0);

            // The header rows have three cells each, matching the three columns Init defines for
            // p01 and p02.
            LineMove(5, "p01");
            DruP("p01", "Konto", "Kwota", "Kwota");
            DruP("p02", "", "narastająco", "m-c" );
        }

        public void A92()
        {
            x = 1;
        }

        public void A00()
        {
            // Set before A10 runs; it is the same name A10 passes to Header.
            raport = "KOSZTYKRVIN";
            A10();
        }

        public void A01()
        {
            x = 1;
        }

        public void A02()
        {
            x = 2;
        }

        public void A10()
        {
            // The same id_users_mc value is passed as the last argument to every ZSINITO call
            // below.
            aaa = id_users_mc;

            ZSINITO(aaa);
            ZSINITO("rok_kal", rokKala, aaa);
            ZSINITO("mc_kal", mcKala, aaa);
            ZSINITO("rok"   , arok, aaa);
            ZSINITO("mc"    , amc, aaa);

            A90();
            Header("KOSZTYKRVIN",91);

            // Each OO pair fills the last two cells of a row, which line up under the
            // "narastająco" and "m-c" captions.
            p1 = OO("nm490"); p2 = OO("mm490");
            DTVAdd("A1", "490 ", p1, p2);

            p1 = OO("rw649"); p2 = OO("mw649");
            // Both values are negated before adding, so this row counts against the group: an OO
            // value of 100 shows as -100.
            DTVAdd("A1", "RW 649 ", -p1, -p2);

            p1 = OO("rm649"); p2 = OO("mm649");
            DTVAdd("A1", "RM 649 ", p1, p2);

            p1 = OO("nw7823"); p2 = OO("mw7823");
            DTVAdd("A1", "7823 ", p1, p2);

            // Columns 1–3 are printed with style p03; the totals row then takes elements 2 and 3
            // of the "Razem" array for its two amount cells.
            tp = Tabl(1, 2, 3);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem:", T1[2], T1[3]);
            // Both tables are dropped here because every later group reuses the names "A1" and
            // "Razem".
            DTVRemove("A1");
            DTVRemove("Razem");

            p1 = OO("bw501"); p2 = OO("sp501");
            // Negated like RW 649, so BW 501 counts against this group's total.
            DTVAdd("A1", "BW 501 ", -p1, -p2);

            // The balance to the month ("sw501") and the month's own balance ("hw501").
            p1 = OO("sw501"); p2 = OO("hw501");
            DTVAdd("A1", "SW 501 ", p1, p2);

            p1 = OO("nw502"); p2 = OO("mw502");
            DTVAdd("A1", "502 ", p1, p2);

            p1 = OO("nw513"); p2 = OO("mw513");
            DTVAdd("A1", "513 ", p1, p2);

            p1 = OO("nw523"); p2 = OO("mw523");
            DTVAdd("A1", "523 ", p1, p2);

            p1 = OO("nw527"); p2 = OO("mw527");
            DTVAdd("A1", "527 ", p1, p2);

            p1 = OO("nw550"); p2 = OO("mw550");
            DTVAdd("A1", "550 ", p1, p2);

            tp = Tabl(1, 2, 3);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem:", T1[2], T1[3]);
            DTVRemove("A1");
            DTVRemove("Razem");

            // The caption on the next line is drawn at fixed coordinates rather than in the row
            // flow, and it serves the "6" group and the "7" group that follows.
            LineMove(2, "p03");
            // KONTA 6
            Draw("STR", "uzg. zesp. \"7\" i \"6\" ",  "Verdana", 11, 1, 0, 0, 0, 10, 112, 0);
            p1 = OO("rm601"); p2 = OO("mm601");
            DTVAdd("A1", "601 ", p1, p2);

            p1 = OO("rm620"); p2 = OO("mm620");
            DTVAdd("A1", "620", p1, p2);

            tp = Tabl(1, 2, 3);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem:", T1[2], T1[3]);
            DTVRemove("A1");
            DTVRemove("Razem");

            // KONTA 7
            p1 = OO("nw711"); p2 = OO("mw711");
            // The "7" group has no caption of its own; the one drawn for the "6" group names both.
            DTVAdd("A1", "711 ", p1, p2);

            p1 = OO("nw782"); p2 = OO("mw782");
            DTVAdd("A1", "782 ", p1, p2);

            tp = Tabl(1, 2, 3);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            DruP("p04", "Razem:", T1[2], T1[3]);
            DTVRemove("A1");
            DTVRemove("Razem");
        }

        public override void Init()
        {
            // Each Rtf call appends one column to the named row style, so p01–p04 get three
            // columns each, in the order the printing calls supply cells.
            Rtf("p00", "22X", Arial9, LEFT , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "############### ### ###.##",  Arial9, LEFT , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "################ ### ###.##",  Arial9, LEFT , true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "17X", Arial11, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Arial11, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Arial11, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "17X", Arial11, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Arial11, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Arial11, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "16Z", Arial9, AL_L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced pattern has three semicolon-separated sections, for positive, negative
            // and zero values. The zero section is a single space, so zero amounts print blank.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }",Arial9, AL_R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }",Arial9, AL_R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 matches p03's layout but uses a bold font and blue, which sets the totals rows
            // apart from the detail rows.
            Rtf("p04", "16Z", Arial9Bold, LEFT, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }",Arial9Bold, AL_R, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }",Arial9Bold, AL_R, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);

            MarginesInit(3, 5, 5, 2);
            Skala(100, 100);
            FormatRow("p01", 2, 0, 0, 1, 1, CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 1, 1, CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, CourierNew12, KnownColor.Black);

            // The header styles p01 and p02 get border width 1, while the data styles p03 and p04
            // get 2 in the same argument.
            TopBorder("p01", 0, 3, 0, 1, KnownColor.Black);
            BottomBorder("p01", 0, 3, 0, 1, 0, KnownColor.Black);

            TopBorder("p02", 0, 3, 0, 1, KnownColor.Black);
            BottomBorder("p02", 0, 3, 0, 1, 0, KnownColor.Black);

            TopBorder("p03", 0, 3, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 3, 0, 2, 0, KnownColor.Black);

            TopBorder("p04", 0, 3, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 3, 0, 2, 0, KnownColor.Black);
        }
    }
}
