/*
 * Builds a report of daily counts for a period set by two year/month pairs and a version picked in
 * the selection form. A99 defines the selection fields, and A00 checks that a version was chosen
 * before running step 90, which opens the query, and step 91, which sets the titles and the column
 * header row. A00 also resets the totals row t2 and hands the result set to SqlSorti. A01 prints
 * the current row t and adds it into t2, and A02 prints t2 as the closing "Łącznie" line. Init
 * defines the cell formats that rows p00, p21, p01 and p02 use.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public class RAPORTSPECYCJA : ReportBase
    {
        public void A90()
        {
            // The column list after x names and types the function's output, so SELECT * returns
            // day, KMK count, remaining count and total in that order; A01 and A02 read them as
            // t[0] to t[3].
            this.SqlSetCommand(" SELECT * FROM ocynk.raport_spedycja(:a_rok :: integer, :a_mc :: integer, :b_rok :: integer, :b_mc :: integer, :wersja :: text) x (dzien text, il_kmk integer, il_reszta integer, il integer) ", 0);
            this.SqlAddParameter("a_rok", this.arok);
            this.SqlAddParameter("a_mc", this.amc);
            this.SqlAddParameter("b_rok", this.brok);
            this.SqlAddParameter("b_mc", this.bmc);
            this.SqlAddParameter("wersja", this.wersja);
            this.SqlOpenQuery(0, null);
        }

        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            // The title is the chosen version plus " towaru", for example "Wydania towaru".
            this.raport_nazwa = this.wersja.ToString() + " towaru";
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = this.MiesiacRok(this.amc, this.arok);
            this.raport_nazwa_rm2 = this.MiesiacRok(this.bmc, this.brok);
            this.RunAlgor("NAGLOWEK0", 0);
            this.LineMove(1, "p01");
            // The first array element names the row format, and the other four are the column
            // titles that match the four p21 formats in Init.
            this.DruP(new string[]
			{
				"p21",
				"Dzień",
				"KMK",
				"Pozostali",
				"Suma"
			});
        }

        public void A00()
        {
            // Stops with a message before any query or header step runs, so no report is produced
            // without a version.
            if (this.IsEmpty(this.wersja))
            {
                this.ShowM("Raport wymaga podania 'Wersji' w selekcji", "Komunikat", 0, 2);
                return;
            }
            this.raport = "RAPORTSPECYCJA";
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            // t2 collects the sums added in A01 and printed by A02, so it is cleared first to keep
            // totals from an earlier run out of this one.
            this.t2 = this.SqlZerujT(this.t2);
            // Ordering and accumulation both use column 0, the day.
            this.TOrder = this.Tabl(new object[]
			{
				0
			});
            this.TKumul = this.Tabl(new object[]
			{
				0
			});
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }

        public void A01()
        {
            this.DruP("p01", this.t[0], this.t[1], this.t[2], this.t[3]);
            // Sums every column of the row into t2. Column 0 is the day text, so A02 prints only
            // columns 1 to 3 of the totals.
            this.t2 = this.TablSum(this.t2, this.t);
        }

        public void A02()
        {
            // The label "Łącznie" takes the place of the day column in the totals line.
            this.DruP("p02", "Łącznie", this.t2[1], this.t2[2], this.t2[3]);
        }

        public void A99()
        {
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "rej";
            this.fieldName = "rej.rejestr";
            this.parName = "naz";
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            this.ComboRokMc(true);
            this.ComboRokMc2(true);
            // The two options use the same text as value and label. Ordering by v puts Przyjęcia
            // before Wydania.
            this.s_wersja = "\n            \t\t\tselect 'Przyjęcia' as v, 'Przyjęcia' as k\n            \t\t\tunion\n            \t\t\tselect 'Wydania' as v, 'Wydania' as k\n            \t\t\torder by v\n            \t";
            // Binds the combo to the "wersja" field that A00 checks and that A90 passes to the
            // query.
            this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.s_wersja, 1, this.maskEdit, "wersja", "", "", 1, "Wersja wydruku", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
        }

        public override void Init()
        {
            // There are four calls for each row name, one per column, matching the four values
            // that DruP prints for p21, p01 and p02.
            base.Rtf("p00", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p21", "10X", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "10X", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "10X", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "10X", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "Add.MM.yyyy", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In the positive;negative;zero section form, the third section is a blank, so zero
            // counts show as empty cells.
            base.Rtf("p01", "{######## ##0;######## ##0; }", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "{######## ##0;######## ##0; }", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "{######## ##0;######## ##0; }", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "10X", Fonts.Verdana10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "{######## ##0;######## ##0; }", Fonts.Verdana10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "{######## ##0;######## ##0; }", Fonts.Verdana10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "{######## ##0;######## ##0; }", Fonts.Verdana10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.FormatRow("p21", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p21", 0, 4, 2, 6, KnownColor.Black);
            this.BottomBorder("p21", 0, 4, 2, 6, 0, KnownColor.Black);
            this.FormatRow("p01", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 4, 2, 6, KnownColor.Black);
            this.BottomBorder("p01", 0, 4, 2, 6, 0, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p02", 0, 4, 2, 6, KnownColor.Black);
            this.BottomBorder("p02", 0, 4, 2, 6, 0, KnownColor.Black);
        }
    }
}
