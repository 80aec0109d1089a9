/*
 * Prints an absence listing for one employment contract, with one numbered line per absence and a
 * final totals line. A00 drives the run: it passes 90 and 91, the numbers of A90 and A91, then
 * resets the row counter and walks the result set into t. A90 builds and opens the query that
 * joins absence records to the employee, the absence code and the dictionary description. A91 sets
 * up the page header and two rows of column labels. A01 prints one row held in t and copies it
 * into t2, from which A00 later reads the grand totals that the query attaches to every row.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public class BHR11N1DRU : ReportBase
    {
        /// <summary>
        /// Builds and opens the query. A01 and A00 read the results by index, so the column order
        /// matters: 0 is the employee number, 1 the full name, 2 the code, 3 the code name, 4 the
        /// absence-type description, 5 and 6 the start and end dates, 7 the calendar days, 8 to 10
        /// the days, hours and minutes, and 11 to 14 the totals of columns 7 to 10.
        /// </summary>
        public void A90()
        {
            // Whatever stands behind :select must expose the alias xxx with the columns used here.
            // An edited value replaces the computed one unless it is 0; a null edit also fails "<>
            // 0", so the computed value is used, and coalesce turns a null result into 0. For
            // example, dni_edit 0 with il_dni_rob 3 gives 3, and dni_edit 2 gives 2. The window
            // sums over "partition by null" put the same grand total on every row: minutes of 30
            // and 45 give sum_m 75 on both rows.
            this.s1 = "\r\n            \tSELECT\r\n            \t\tper.nr_prac,\r\n            \t\tper.nazwisko||' '||per.imie||' '||coalesce(imie2,''),\r\n            \t\txxx.kuide,\r\n            \t\tkc.kuop2,\r\n            \t\t(select poz.opis from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'NIEOBEC' and poz.kods=xxx.rodzaj_nieob),\r\n            \t\txxx.d_od,\r\n            \t\txxx.d_do,\r\n            \t\txxx.il_dni_kal,\r\n            \t\tcoalesce(case when xxx.dni_edit <> 0 then xxx.dni_edit else xxx.il_dni_rob end,0),\r\n            \t\tcoalesce(case when xxx.godz_edit <> 0 then xxx.godz_edit else xxx.il_godz_rob end,0),\r\n            \t\tcoalesce(case when xxx.min_edit <> 0 then xxx.min_edit else xxx.il_min_rob end,0),\r\n            \t\tsum(xxx.il_dni_kal) over (partition by null) as sum_d_kal,\r\n            \t\tsum(coalesce(case when xxx.dni_edit <> 0 then xxx.dni_edit else xxx.il_dni_rob end,0)) over (partition by null) as sum_d,\r\n            \t\tsum(coalesce(case when xxx.godz_edit <> 0 then xxx.godz_edit else xxx.il_godz_rob end,0)) over (partition by null) as sum_g,\r\n            \t\tsum(coalesce(case when xxx.min_edit <> 0 then xxx.min_edit else xxx.il_min_rob end,0)) over (partition by null) as sum_m\r\n            \tFROM :select\r\n            \tJOIN ka_kcslow kc ON kc.kuide = xxx.kuide\r\n            \tJOIN ka_umowy um ON um.id = xxx.id_ka_umowy\r\n            \tJOIN ka_perso per ON per.id = um.id_ka_perso\r\n            \tWHERE xxx.id_ka_umowy = :HR11N1_id_ka_umowy\r\n            \torder by xxx.d_od,xxx.kuide,xxx.id\r\n            \t\t";
            this.SqlSetCommand(this.s1);
            this.SqlOpenQuery(0, (string)null);
        }

        /// <summary>
        /// Sets the page header: the report name and flags, then the shared header algorithm
        /// NAGLOWEK0, then two label rows. Each label row carries ten cells that line up with the
        /// ten columns Init defines for p21 and p22.
        /// </summary>
        public void A91()
        {
            this.raport_strona = (object)true;
            this.raport_move = (object)true;
            this.raport_nazwa = (object)"Nieobecności";
            this.raport_selekcja = (object)true;
            this.raport_nazwa_rm1 = (object)"";
            this.raport_nazwa_rm2 = (object)"";
            this.RunAlgor("NAGLOWEK0", 0);
            // Re-arms the one-time employee caption that A01 prints before its first data row.
            this.fl = (object)true;
            this.LineMove(1, 20);
            // The first element names the row style and the next ten are cells. This row and the
            // p22 row below it read as pairs, e.g. "Data" over "od" and "do", and "Dni" over "kal"
            // and "rob".
            this.DruP(new string[11]
            {
        "p21",
        "Lp.",
        "Kod",
        " i nazwa nieobecności",
        "Rodzaj",
        "Data",
        "  ",
        "Dni",
        "Dni",
        "Godz",
        "Min"
            });
            this.DruP(new string[11]
            {
        "p22",
        "   ",
        "   ",
        "                     ",
        "nieob.",
        "od  ",
        "do",
        "kal",
        "rob",
        "rob ",
        "rob"
            });
        }

        /// <summary>
        /// Runs the report: query and header first, then the row loop, then the totals line. The
        /// totals line depends on t2, which A01 fills while rows are processed.
        /// </summary>
        public void A00()
        {
            this.selekcja = (object)true;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            this.selekcja = (object)false;
            // lp numbers the printed rows, and A01 increments it before printing, so the first row
            // shows 1.
            this.lp = (object)0;
            this.TOrder = this.Tabl(new object[] { 0 });
            this.TKumul = this.Tabl(new object[] { 0 });
            // Feeds result rows through t. Afterwards t2 holds the copy A01 made of the last row
            // it handled.
            this.SqlSorti("t", this.TOrder, this.TKumul);
            // Index 13 is sum_g and index 14 is sum_m, window totals that are identical on every
            // row, so the last row is enough.
            dynamic sumaGodzin = this.t2[13];
            dynamic sumaMinut = this.t2[14];
            // Carries whole hours out of the minute total. With whole-number totals of 10 hours
            // and 135 minutes, 135/60 = 2, so hours become 12 and minutes become 135 - 120 = 15. A
            // zero minute total needs no carry.
            if (sumaMinut != 0)
            {
                sumaGodzin = sumaGodzin + sumaMinut / 60;
                sumaMinut = sumaMinut - sumaMinut / 60 * 60;
            }
            // Totals row: "Razem" sits in the end-date column. It is followed by sum_d_kal (11),
            // sum_d (12) and the carried hours and minutes, filling the last four of p02's ten
            // columns.
            this.DruP("p02", "", "", "", "", "", "Razem", this.t2[11], this.t2[12], sumaGodzin, sumaMinut);
        }

        /// <summary>
        /// Prints one result row from t. While fl is set, it first draws the employee name (t[1])
        /// and number (t[0]) as free text at two vertical positions five units apart. It then
        /// clears fl, so the caption appears once per setting of fl.
        /// </summary>
        public void A01()
        {
            if (this.fl)
            {
                this.Draw("STR", "Pracownik " + this.t[1], "Verdana", 10, 1, 0, 0, 0, 10, 35, 0);
                this.Draw("STR", "Numer ewidencyjny " + this.t[0], "Verdana", 10, 1, 0, 0, 0, 10, 40, 0);
                this.fl = (object)false;
            }
            this.lp = this.lp + 1;
            // Maps t[2] code, t[3] code name, t[4] absence type, t[5] and t[6] dates and t[7] to
            // t[10] counts onto p01's columns, after the running number lp.
            this.DruP("p01", this.lp, this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], this.t[9], this.t[10]);
            // Keeps this row in t2 so that A00 can read the window totals after the loop ends.
            this.t2 = this.TablCopy(this.t);
        }

        /// <summary>
        /// Declares row styles for DruP. Repeated Rtf calls with the same style name add its
        /// columns in order, each with a width such as 33X or a format, a font, an alignment, a
        /// flag and colours. p21, p22, p00, p01 and p02 each get ten columns, matching the ten
        /// values passed after the style name in the DruP calls. A cell added to a DruP call
        /// therefore needs a matching Rtf call here.
        /// </summary>
        public override void Init()
        {
            this.Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The header widths 4, 3, 33, 13, 11, 11, 5, 6, 7, 6 follow the same column sequence
            // as the data rows below, so labels stay aligned with their values.
            this.Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "33X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "5X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "7X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "5X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "7X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The date columns of p00, p01 and p02 use a day.month.year pattern for the start and
            // end dates.
            this.Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "33X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Numeric format with three sections: positive, negative with a minus sign, and a
            // space for zero. Zero counts therefore print blank instead of 0.
            this.Rtf("p01", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "33X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###;-###; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rozmiar(0, 0);
            this.Skala(1, 100);
            // The totals row p02 and the x04 style are drawn without a separator ahead of their
            // first column.
            this.SeparatorBeforeFirstColumn("p02", false);
            this.SeparatorBeforeFirstColumn("x04", false);
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("p01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // The two label rows p21 and p22 share the same border settings above and below.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 10, 0, 4, KnownColor.Black);
            this.TopBorder("p02", 0, 10, 0, 4, KnownColor.Black);
            this.BottomBorder("p01", 0, 10, 1, 4, 0, KnownColor.Black);
            this.BottomBorder("p02", 5, 10, 1, 4, 0, KnownColor.Black);
            this.TopBorder("p21", 0, 10, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 10, 2, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 10, 2, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
        }
    }
}
