/*
 * Builds a one-vehicle mileage register for a chosen month: each trip is listed with distance,
 * rate and value, and every page ends with page, carried-over and cumulative totals. A00 drives
 * the run. It zeroes four seven-slot total rows, reads the vehicle fields into T, calls RunAlgor
 * with 80 and 90, registers 91 as header and 92 as footer, then calls SqlSorti on t1. A90 loads
 * the company record and the earlier-months sums and opens the monthly trip query. A91 draws the
 * page heading, A01 prints one trip from t1 and adds it to the totals, and A92 prints and rolls
 * those totals. Init defines the row templates p01, p21–p23 and p31–p36 that the other methods
 * print with.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsKpir
{
    /// <summary>
    /// Keeps all report state in inherited fields. The total rows ts, tn, tps and to share one
    /// seven-slot layout, and slots 3 and 5 (distance and value) are the ones printed as totals.
    /// </summary>
    public class EWIDKMPOJ : ReportBase
    {
        /// <summary>
        /// Loads the data the header and footer need, then leaves the trip query open for the row
        /// pass. The company record must be read from query 0 before query 0 is reused for the
        /// trips at the end of this method.
        /// </summary>
        public void A90()
        {
            // Column order matters: A91 prints indexes 0–3 (nazwa1, nazwa2, adres, naznip) and 8
            // (regon) of this row by position.
            this.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon FROM iksys.v_firma ", 0);
            this.SqlOpenQuery(0, null);
            // Reads the company row now, because query number 0 is opened again for the trip list
            // a few lines below.
            this.TFirma = (object[])this.ReadSelect(0);
            // Sums the vehicle's trips from earlier months of the same year (mc < _mc). It pads
            // the result to the same seven columns as the monthly query, so TablSum in A92 can add
            // it slot by slot to the running totals. The conditions sit in the LEFT JOIN's ON
            // clause, so the vehicle still yields one row when it has no earlier trips. In that
            // case the SQL sums are NULL.
            this.wstecz = "\r\n            \t\t\tselect\r\n            \t\t\t\t  null::date,\r\n            \t\t\t\t  ''::text,\r\n            \t\t\t\t  ''::text,\r\n            \t\t\t\t  sum(odleglosc),\r\n            \t\t\t\t  0::numeric as stawka,\r\n            \t\t\t\t  sum(wartosc),\r\n            \t\t\t\t  ''::text\r\n            \t\t\tfrom sam_pojazdy\r\n            \t\t\tleft join sam_trasy  on sam_trasy.id_sam_pojazdy=sam_pojazdy.id and  rok=:_rok and mc<:_mc\r\n            \t\t\twhere sam_pojazdy.id=:PKPREJ5.id\r\n                 ";
            this.SqlSetCommand(this.wstecz);
            this.SqlAddParameter("_rok", this.rokKal);
            this.SqlAddParameter("_mc", this.mcKal);
            this.SqlOpenQuery(1, null);
            // TW holds the year-to-date figures before this month; A92 prints its slots 3 and 5 as
            // the "Razem mc 01..(mc-1)" line.
            this.TW = (object[])this.ReadSelect(1);
            // Trip rows of the chosen month only (mc = _mc), in the order data, trasa, cel,
            // odleglosc, stawka, wartosc, uwagi. A01 reads them as t1[0]..t1[6]. With the filter
            // in the LEFT JOIN condition, a vehicle without trips that month still produces one
            // row of NULL trip columns.
            this.ksiega = "\r\n            \t\t\tselect data,\r\n            \t\t\t\t  trasa,\r\n            \t\t\t\t  cel,\r\n            \t\t\t\t  odleglosc,\r\n            \t\t\t\t  stawka,\r\n            \t\t\t\t  wartosc,\r\n            \t\t\t\t  uwagi\r\n            \t\t\tfrom sam_pojazdy\r\n            \t\t\tleft join sam_trasy  on sam_trasy.id_sam_pojazdy=sam_pojazdy.id and  rok=:_rok and mc=:_mc\r\n            \t\t\twhere sam_pojazdy.id=:PKPREJ5.id\r\n                 ";
            this.SqlSetCommand(this.ksiega);
            this.SqlAddParameter("_rok", this.rokKal);
            this.SqlAddParameter("_mc", this.mcKal);
            // Left open on number 0 as the row source for the sorted pass that A00 starts with
            // SqlSorti.
            this.SqlOpenQuery(0, null);
        }
        /// <summary>
        /// Draws the page heading: the company block on the left, the title and month in the
        /// middle, and the vehicle labels with their values on the right. It then prints the three
        /// caption rows of the table. It reads TFirma (set in A90) and T (set in A00), so both must
        /// be filled before the first page is started.
        /// </summary>
        public void A91()
        {
            this.Draw(new object[]
			{
				"STR",
				this.TFirma[0],
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				5,
				5,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				this.TFirma[1],
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				5,
				9,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				this.TFirma[2],
				"Verdana",
				10,
				0,
				0,
				0,
				0,
				5,
				13,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				this.TFirma[3],
				"Verdana",
				10,
				0,
				0,
				0,
				0,
				5,
				17,
				0
			});
            // Regon is column 8 of the company query; columns 4–7 are fetched but not drawn here.
            this.Draw(new object[]
			{
				"STR",
				"Regon: " + this.TFirma[8],
				"Verdana",
				10,
				0,
				0,
				0,
				0,
				5,
				21,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				"Ewidencja przebiegu pojazdu",
				"Verdana",
				12,
				1,
				0,
				0,
				0,
				110,
				15,
				0
			});
            // The period text comes from mcKal and rokKal, the same values bound as _mc and _rok
            // in A90, so the heading matches the queried month.
            this.Draw(new object[]
			{
				"STR",
				"za miesiąc " + base.MiesiacRok(this.mcKal, this.rokKal),
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				120,
				23,
				0
			});
            // The four dotted labels step by 7 (10, 17, 24, 31). Each vehicle value below is drawn
            // two units above its label (8, 15, 22, 29) and further along, so it sits on the
            // dotted line.
            this.Draw(new object[]
			{
				"STR",
				"Marka..............................................",
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				190,
				10,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				"Numer rejestracyjny........................",
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				190,
				17,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				"Pojemność.......................................",
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				190,
				24,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				"Właściciel.........................................",
				"Verdana",
				10,
				1,
				0,
				0,
				0,
				190,
				31,
				0
			});
            // T holds the vehicle fields in the order read in A00: marka, nr_rej, pojemnosc,
            // wlasciciel.
            this.Draw(new object[]
			{
				"STR",
				this.T[0],
				"Verdana",
				11,
				0,
				0,
				0,
				0,
				210,
				8,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				this.T[1],
				"Verdana",
				11,
				0,
				0,
				0,
				0,
				235,
				15,
				0
			});
            // The capacity is converted to text, formatted with a grouping pattern and suffixed
            // with " cm3" below.
            this.poj = this.Format(this.ToString(this.T[2]), "###### ##0.##");
            this.Draw(new object[]
			{
				"STR",
				this.poj + " cm3",
				"Verdana",
				11,
				0,
				0,
				0,
				0,
				215,
				22,
				0
			});
            this.Draw(new object[]
			{
				"STR",
				this.T[3],
				"Verdana",
				11,
				0,
				0,
				0,
				0,
				212,
				29,
				0
			});
            // Uses the "NRS" kind instead of "STR" with a page-number template string, placed at
            // the top right of the heading.
            this.Draw(new object[]
			{
				"NRS",
				"Strona + | Strona +/ *",
				"Verdana",
				8,
				0,
				0,
				0,
				0,
				270,
				10,
				0
			});
            this.LineMove(1, 29);
            // Each column caption is split over three stacked rows, p21, p22 and p23; for example
            // "Liczba" / "przejechanych" / "kilometrów" is the distance column. All three rows
            // carry nine captions after the template key, matching the nine column definitions
            // each template gets in Init.
            this.DruP(new string[]
			{
				"p21",
				"Lp",
				" Data   ",
				"Opis trasy  ",
				"Cel      ",
				"Liczba         ",
				"Stawka    ",
				"Wartość       ",
				"Podpis     ",
				"      "
			});
            this.DruP(new string[]
			{
				"p22",
				"  ",
				"wyjazdu ",
				"(skąd-dokąd)  ",
				"wyjazdu",
				"przejechanych  ",
				" za 1 km  ",
				"(km x stawka) ",
				"pracodawcy ",
				"Uwagi "
			});
            this.DruP(new string[]
			{
				"p23",
				"  ",
				"       \t",
				"            ",
				"         ",
				"kilometrów     ",
				"           ",
				"             ",
				"           ",
				"       "
			});
        }
        /// <summary>
        /// Page footer. It prints five total lines and then rolls the page totals over. Example:
        /// previous months TW = 300 km, page 1 trips of 100 km give ts = 100, tn = 100, tps = 0, so
        /// it prints 100 / 0 / 100 / 300 / 400. It then sets tps = 100 and ts = 0. Page 2 adds 50
        /// km, giving ts = 50 and tn = 150, so it prints 50 / 100 / 150 / 300 / 450.
        /// </summary>
        public void A92()
        {
            // Computed before printing: earlier months plus everything accumulated this month so
            // far gives the year-to-date total for the last line.
            this.to = this.TablSum(this.TW, this.tn);
            // Each total line fills only the label slot, the distance slot (index 3) and the value
            // slot (index 5). The rate column stays blank because summing rates has no meaning.
            this.DruP(new object[]
			{
				"p35",
				"",
				"",
				"",
				"Suma strony                       ",
				this.ts[3],
				"",
				this.ts[5],
				"",
				""
			});
            // tps is the cumulative total as it stood at the end of the previous page; on the
            // first page it is still the zero row set in A00.
            this.DruP(new object[]
			{
				"p31",
				"",
				"",
				"",
				"Przeniesienie z poprzedniej strony",
				this.tps[3],
				"",
				this.tps[5],
				"",
				""
			});
            this.DruP(new object[]
			{
				"p32",
				"",
				"",
				"",
				"Razem narastająco                  ",
				this.tn[3],
				"",
				this.tn[5],
				"",
				""
			});
            // mc - 1 widens to int, hence PadLeft<int>; for mc = 5 the label reads "Razem mc
            // 01..04". In January it pads 0 to "00".
            this.DruP(new object[]
			{
				"p32",
				"",
				"",
				"",
				"Razem mc 01.." + this.PadLeft<int>(this.mc - 1, 2, "0"),
				this.TW[3],
				"",
				this.TW[5],
				"",
				""
			});
            // For mc = 5 this reads "Razem mc 01..05" and shows to, the earlier months plus this
            // month up to this page.
            this.DruP(new object[]
			{
				"p36",
				"",
				"",
				"",
				"Razem mc 01.." + this.PadLeft<short>(this.mc, 2, "0"),
				this.to[3],
				"",
				this.to[5],
				"",
				""
			});
            // The roll-over must come after all lines above are printed. tps takes a copy of the
            // running total so the next page's carried-over line shows it, and ts restarts at zero
            // for the next page sum.
            this.tps = this.TablCopy(this.tn);
            this.ts = this.Tabl(new object[]
			{
				"",
				"",
				"",
				0m,
				0m,
				0m,
				""
			});
        }
        /// <summary>
        /// Entry step of the report. It must run its steps in this order: totals zeroed, vehicle
        /// fields read, queries prepared through RunAlgor, header and footer registered, then the
        /// row pass. The header and footer read state that the earlier steps set.
        /// </summary>
        public void A00()
        {
            // Seven slots mirror the seven query columns; only slots 3, 4 and 5 (distance, rate,
            // value) are numeric zeros, because those are the ones TablSum adds.
            this.ts = this.Tabl(new object[]
			{
				"",
				"",
				"",
				0m,
				0m,
				0m,
				""
			});
            this.tn = this.Tabl(new object[]
			{
				"",
				"",
				"",
				0m,
				0m,
				0m,
				""
			});
            this.tps = this.Tabl(new object[]
			{
				"",
				"",
				"",
				0m,
				0m,
				0m,
				""
			});
            this.to = this.Tabl(new object[]
			{
				"",
				"",
				"",
				0m,
				0m,
				0m,
				""
			});
            // T must be filled before the header is registered below, since A91 prints T[0]..T[3]
            // on every page.
            this.T = (object[])this.ReadField(new string[]
			{
				"marka",
				"nr_rej",
				"pojemnosc",
				"wlasciciel"
			});
            // A90 opens queries 0 and 1, and query 0 must be open before SqlSorti runs at the end
            // of this method.
            this.RunAlgor(this.raportShort, 80);
            this.RunAlgor(this.raportShort, 90);
            this.beg_rap = "Początek raportu";
            this.kon_rap = "razem narast.";
            this.wn_b = 0m;
            this.ma_b = 0m;
            this.wn_k = 0m;
            this.ma_k = 0m;
            // lp is the row counter A01 prints in the Lp column; starting at 0 makes the first
            // trip number 1.
            this.lp = 0;
            // selekcja is true only while the header is registered and is false again before the
            // footer is set up.
            this.selekcja = true;
            this.Header(this.raportShort, 91);
            this.selekcja = false;
            this.Footer(this.raportShort, 92);
            // Single-element order and cumulation tables are passed with "t1", the row that A01
            // reads trip data from.
            this.TOrder = this.Tabl(new object[]
			{
				0
			});
            this.TKumul = this.Tabl(new object[]
			{
				0
			});
            this.SqlSorti("t1", this.TOrder, this.TKumul, 1);
            this.kon_rap = "Koniec raportu";
        }
        /// <summary>
        /// Prints one trip row and folds it into the totals. The row's nine printed values line up
        /// with the nine p01 columns in Init: number, date, route, purpose, distance, rate, value,
        /// an empty signature cell and remarks.
        /// </summary>
        public void A01()
        {
            this.lp += 1;
            this.DruP(new object[]
			{
				"p01",
				this.lp,
				this.t1[0],
				this.t1[1],
				this.t1[2],
				this.t1[3],
				this.t1[4],
				this.t1[5],
				"",
				this.t1[6]
			});
            // Both the page sum and the running total take the same row. Example: a trip of 12.5
            // km worth 10.00 raises ts[3] and tn[3] by 12.5 and ts[5] and tn[5] by 10.00. A92
            // later resets only ts.
            this.ts = this.TablSum(this.ts, this.t1);
            this.tn = this.TablSum(this.tn, this.t1);
        }
        /// <summary>
        /// Declares every row template before any row is printed: for each key, one column
        /// definition per call in call order, then margins, orientation, scale, separators, row
        /// spacing and borders. The number and order of definitions per key must match the number
        /// of values passed with that key to DruP.
        /// </summary>
        public override void Init()
        {
            // Caption columns are centred Arial 8, nine per row, matching the nine captions given
            // in A91.
            this.Rtf("p21", "4X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "11X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "12X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "11X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "12X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "4X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "6X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "11X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "12X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "14X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p23", "10X", Algor.Fonts.Arial8, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "4X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "41X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "45X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "12X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "11X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "12X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "12X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.OrangeRed, KnownColor.OrangeRed, KnownColor.White);
            this.Rtf("p00", "17X", Algor.Fonts.Tahoma7, Alignment.LeftJustified, true, KnownColor.OrangeRed, KnownColor.OrangeRed, KnownColor.White);
            // Data row columns in order: right-aligned Lp, a day.month.year date, route, purpose,
            // three numeric columns for distance, rate and value, the signature column and
            // remarks.
            this.Rtf("p01", "5X", Algor.Fonts.Arial7, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Algor.Fonts.Arial7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "31Z", Algor.Fonts.Verdana7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "50Z", Algor.Fonts.Verdana7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric patterns have positive;negative;zero sections, and the third section is
            // a single space, so a zero amount prints blank instead of 0.00.
            this.Rtf("p01", "{##### ### ##0.00;-##### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{##### ### ##0.00;-##### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "33Z", Algor.Fonts.Arial8, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Algor.Fonts.Arial7, Alignment.CenterJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Algor.Fonts.Arial7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Algor.Fonts.Arial7, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial7, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial7, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial7, Alignment.RightJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "16X", Algor.Fonts.Arial7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "16X", Algor.Fonts.Arial7, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "5X", Algor.Fonts.Arial9, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "7X", Algor.Fonts.Arial9, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "6X", Algor.Fonts.Arial9, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "11X", Algor.Fonts.Arial9, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "12X", Algor.Fonts.Arial9, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "12X", Algor.Fonts.Arial7, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "7X", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "8X", Algor.Fonts.Arial7, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "1X", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "1X", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "3X", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p30", "10X", Algor.Fonts.Arial7, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Total-row templates share one layout: the fourth column (11X) holds the label, and
            // the numeric columns print ts/tps/tn/TW/to slots 3 and 5 as passed by A92.
            this.Rtf("p31", "5X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "6X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "11X", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p31", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "5X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "6X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "11X", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "5X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "6X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "11X", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "16X", Algor.Fonts.Arial8, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p35", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "5X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "7X", Algor.Fonts.Arial8, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "6X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "11X", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial8, Alignment.RightJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "16X", Algor.Fonts.Arial8, Alignment.CenterJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p36", "16X", Algor.Fonts.Arial8, Alignment.LeftJustified, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.MarginesInit(0, 5, 0, 1);
            this.Orientacja(true);
            this.Skala(100, 100);
            // The separator before the first column is turned off on the total rows, whose leading
            // cells are always empty strings in A92.
            this.SeparatorBeforeFirstColumn("p30", false);
            this.SeparatorBeforeFirstColumn("p31", false);
            this.SeparatorBeforeFirstColumn("p32", false);
            this.SeparatorBeforeFirstColumn("p35", false);
            this.SeparatorBeforeFirstColumn("p36", false);
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p23", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p30", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p31", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p32", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p35", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p36", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // The caption block is framed from column 0 to 9: p21 opens it on top with 2 and p23
            // closes it at the bottom with 2, while the inner edges use 1.
            this.TopBorder("p21", 0, 9, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 9, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 9, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p23", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("p23", 0, 9, 2, 2, 0, KnownColor.Black);
            this.TopBorder("p01", 0, 9, 0, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 9, 0, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 9, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p30", 0, 9, 1, 1, KnownColor.Black);
            this.BottomBorder("p30", 0, 9, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p31", 0, 0, 0, 1, KnownColor.Black);
            this.BottomBorder("p31", 0, 0, 0, 1, 0, KnownColor.Black);
            this.TopBorder("p32", 0, 0, 0, 1, KnownColor.Black);
            this.BottomBorder("p32", 0, 0, 0, 1, 0, KnownColor.Black);
            // The page-sum and year-to-date rows are bordered only from column 4 to 9, not across
            // the empty leading columns.
            this.TopBorder("p35", 4, 9, 0, 1, KnownColor.Black);
            this.BottomBorder("p35", 4, 9, 0, 1, 0, KnownColor.Black);
            this.TopBorder("p36", 4, 9, 0, 1, KnownColor.Black);
            this.BottomBorder("p36", 4, 9, 0, 1, 0, KnownColor.Black);
        }
    }
}
