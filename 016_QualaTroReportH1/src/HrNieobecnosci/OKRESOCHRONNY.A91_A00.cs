/*
 * Builds the "Okres ochronny" staff report, with per-employee service periods at the previous and
 * current workplace, their totals, years of work, education years, age and sex. A00 registers the
 * report's columns and fills in defaults for unset parameters. It then picks the year to use and
 * runs the report algorithm and header under the report name. Finally it sorts the table "t". A91
 * sets the report's title flags and prints the three caption rows.
 */
namespace QualaTro.Report.H1.HrNieobecnosci {
    using QualaTro.Algor;
    
    
    public partial class OKRESOCHRONNY : QualaTro.Algor.ReportBase {
        
        /// <summary>
        /// Sets page, move and selection flags, the title and empty subtitles, and runs NAGLOWEK1
        /// before printing the caption rows below.
        /// </summary>
        public void A91() {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Okres ochronny";
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = "";
            this.raport_nazwa_rm2 = "";
            this.RunAlgor("NAGLOWEK1", 0);
            // Each array starts with its row tag (p01, p02, p03) followed by the captions. The
            // three rows stack, so a column reads top to bottom: "Zakład", then "poprzedni", then
            // the lata, mc and dni sub-captions. The padding spaces are part of the caption text.
            this.DruP(new string[] {
                        "p01",
                        "   ",
                        "     ",
                        "               ",
                        "     ",
                        "   ",
                        "Id   ",
                        "    ",
                        "Zakład   ",
                        " ",
                        "",
                        " pracy  ",
                        "   ",
                        "    ",
                        "Razem",
                        "   ",
                        "Lata         ",
                        "Wykszt. ",
                        "Wiek",
                        "Płeć"});
            this.DruP(new string[] {
                        "p02",
                        "Lp.",
                        "Nr  ",
                        "Nazwisko i Imię",
                        "Dział",
                        "Kat",
                        "kadr.",
                        "    ",
                        "poprzedni",
                        "      ",
                        "     ",
                        "obecny",
                        "   ",
                        "czas",
                        "pracy",
                        "   ",
                        "pracy",
                        "lata    ",
                        "    ",
                        "    "});
            this.DruP(new string[] {
                        "p03",
                        "   ",
                        "ewid.",
                        "              ",
                        "     ",
                        "   ",
                        "     ",
                        "lata",
                        "mc       ",
                        "dni   ",
                        "lata ",
                        "mc    ",
                        "dni",
                        "lata",
                        "mc   ",
                        "dni",
                        "     ",
                        "        ",
                        "    ",
                        "    "});
        }
        
        public void A00() {
            // Registers all nineteen columns, p00 to p18, with readable labels, and passes true to
            // each. The three-part service periods use separate lata, mc and dni columns.
            this.ColumnHide("p00", "Lp", true);
            this.ColumnHide("p01", "Numer ewidencyjny", true);
            this.ColumnHide("p02", "Nazwisko i imię", true);
            this.ColumnHide("p03", "Dział", true);
            this.ColumnHide("p04", "Kategoria", true);
            this.ColumnHide("p05", "Identyfikator kadrowy", true);
            this.ColumnHide("p06", "Zakład pracy poprzedni lata", true);
            this.ColumnHide("p07", "Zakład pracy poprzedni mc", true);
            this.ColumnHide("p08", "Zakład pracy poprzedni dni", true);
            this.ColumnHide("p09", "Zakład pracy obecny lata", true);
            this.ColumnHide("p10", "Zakład pracy obecny mc", true);
            this.ColumnHide("p11", "Zakład pracy obecny dni", true);
            this.ColumnHide("p12", "Razem czas pracy lata", true);
            this.ColumnHide("p13", "Razem czas pracy mc", true);
            this.ColumnHide("p14", "Razem czas pracy dni", true);
            this.ColumnHide("p15", "Lata pracy", true);
            this.ColumnHide("p16", "Wykształcenie lata", true);
            this.ColumnHide("p17", "Wiek", true);
            this.ColumnHide("p18", "Płeć", true);
            this.p1 = 1;
            // Unset parameters get defaults while set values are kept: datap falls back to dat,
            // wykszt to false and latadoprzodu to 0.
            this.datap = ((bool)(this.IsEmpty(this.datap))) ? this.dat : this.datap;
            this.wykszt = ((bool)(this.IsEmpty(this.wykszt))) ? false : this.wykszt;
            this.latadoprzodu = ((bool)(this.IsEmpty(this.latadoprzodu))) ? 0 : this.latadoprzodu;
            this.T = (this.Tabl(new object[] {
                        null,
                        null}));
            // When staz_data is set, its first four characters become _roki. Substring throws if
            // staz_data is shorter than four characters.
            if (!((bool)(this.IsEmpty(this.staz_data)))) {
                this._roki = this.staz_data.Substring(0, 4);
            }
            else {
                // With no staz_data, the year comes from rokKal instead.
                this._roki = this.rokKal;
            }
            this.raport = "OKRESOCHRONNY";
            this.ident = "";
            // Selection is on only while the algorithm and header run under the report name; it is
            // cleared before sorting.
            this.selekcja = true;
            this.RunAlgor(this.raport, 90);
            this.Header(this.raport, 91);
            this.selekcja = false;
            // TOrder and TKumul each hold the single value 0, and SqlSorti uses them when sorting
            // table "t".
            this.TOrder = (this.Tabl(new object[] {
                        0}));
            this.TKumul = (this.Tabl(new object[] {
                        0}));
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
