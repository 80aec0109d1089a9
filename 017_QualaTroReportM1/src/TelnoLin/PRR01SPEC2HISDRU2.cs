/*
 * Builds a report comparing several records selected in the PRR01SPEC2HIS grid. A00 checks that at
 * least two comma-separated ids are selected in st. A89 then builds row layouts with one column
 * per record plus a leading column, A92 prints a header row, A90 opens the main query, and A10 to
 * A14 each print one section of differences. Each query step asks a database function for SQL
 * text, passes it through ReplaceAsci and then runs that text. The header cells left in t1 by A92
 * are reused by every section title row, so A92 must run before A10 to A14.
 */
namespace QualaTro.Report.M1.TelnoLin {
    using QualaTro.Algor;
    
    
    public class PRR01SPEC2HISDRU2 : ReportBase {
        
        /// <summary>
        /// Holds the SQL text produced by the last section's first query. Each of A10 to A14
        /// overwrites it, and query slots 4 and 5 are reused in the same way.
        /// </summary>
        private dynamic TSELTAB;
        
        /// <summary>
        /// Builds six pipe-delimited row templates. Each has one leading cell followed by one cell
        /// per selected record. The p rows get narrower record cells and the n rows get wider ones.
        /// The method then applies borders, fonts and page orientation to those templates.
        /// </summary>
        public void A89() {
            string l1p00 = "|4XXXXXXXXXXXXXXXXXXXX|";
            string l1p01 = "|4XXXXXXXXXXXXXXXXXXXX|";
            string l1p21 = "|4XXXXXXXXXXXXXXXXXXXX|";
            string l1n00 = "|4XXXXXXXXXXXXXXXXXXXX|";
            string l1n01 = "|4XXXXXXXXXXXXXXXXXXXX|";
            string l1n21 = "|5XXXXXXXXXXXXXXXXXXXX|";
            // n is the number of selected records, counted by A00 before this runs.
            this.maxkol = n;
            int i = 1;
            // With n = 3 the loop runs for i = 1, 2 and 3, appending three record cells to each
            // template.
            while ((i <= this.maxkol)) {
                l1p00 = (l1p00 + "6XXXXXX|");
                l1p01 = (l1p01 + "6XXXXXX|");
                l1p21 = (l1p21 + "6XXXXXX|");
                l1n00 = (l1n00 + "4XXXXXXXXXXXXXXXXXXXXXXXXXXX|");
                l1n01 = (l1n01 + "4XXXXXXXXXXXXXXXXXXXXXXXXXXX|");
                l1n21 = (l1n21 + "5XXXXXXXXXXXXXXXXXXXXXXXXXXX|");
                i = (i + 1);
            }
            this.Rtf("p00", l1p00);
            this.Rtf("p01", l1p01);
            this.Rtf("p21", l1p21);
            this.Rtf("n00", l1n00);
            this.Rtf("n01", l1n01);
            this.Rtf("n21", l1n21);
            // Adds the leading column to the count. With n = 3, maxkol becomes 4, so the border
            // calls use 4 and the font loop below formats columns 0 to 3.
            this.maxkol = (this.maxkol + 1);
            this.FormatRow("p21", 4, 0, 0, 1, 0);
            this.TopBorder("p21", 0, this.maxkol, 1, 1);
            this.BottomBorder("p21", 0, this.maxkol, 1, 1);
            this.FormatRow("p01", 1, 0, 0, 2, 2);
            this.TopBorder("p01", 0, this.maxkol, 1, 4);
            this.BottomBorder("p01", 0, this.maxkol, 1, 2);
            this.FormatRow("n21", 4, 0, 0, 1, 0);
            this.TopBorder("n21", 0, this.maxkol, 1, 1);
            this.BottomBorder("n21", 0, this.maxkol, 1, 1);
            this.FormatRow("n01", 1, 0, 0, 2, 2);
            this.TopBorder("n01", 0, this.maxkol, 1, 4);
            this.BottomBorder("n01", 0, this.maxkol, 1, 2);
            i = 0;
            while ((i < this.maxkol)) {
                this.FontColumn("p00", i, "Arial", 8, 0);
                this.FontColumn("p01", i, "Arial", 8, 0);
                // Only the p21 and n21 rows get 1 as the last font argument; every other row gets
                // 0.
                this.FontColumn("p21", i, "Arial", 8, 1);
                this.FontColumn("n00", i, "Arial", 8, 0);
                this.FontColumn("n01", i, "Arial", 8, 0);
                this.FontColumn("n21", i, "Arial", 8, 1);
                i = (i + 1);
            }
            this.GetReportV();
            // Three or fewer records use Orientacja(2), and more records use Orientacja(1).
            if ((this.n <= 3)) {
                this.Orientacja(2);
            }
            else {
                this.Orientacja(1);
            }
        }
        
        /// <summary>
        /// Runs in two stages. The first query returns SQL text, and that text is then opened as
        /// query 0.
        /// </summary>
        public void A90() {
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_kopie_porownanie_select(:_id_spec_arch::bigint, :_idy::text) ", 0);
            // The _id_spec_arch parameter is always bound to 1.
            this.SqlAddParameterT<long>("_id_spec_arch", 1);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(1);
            var t = this.ReadSelect(1);
            // The generated text is passed through ReplaceAsci before it is executed, as in every
            // other two-stage query here.
            t[0] = this.ReplaceAsci(t[0], 63, 34);
            this.SqlSetCommand(t[0]);
            this.SqlOpenQuery(0);
        }
        
        /// <summary>
        /// Sets the report flags, its title and empty subtitles, then runs the NAGLOWEK0 algorithm.
        /// </summary>
        public void A91() {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Porównaie kopii";
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = "";
            this.raport_nazwa_rm2 = "";
            this.RunAlgor("NAGLOWEK0", 0);
        }
        
        /// <summary>
        /// Prints the header row. The first row of the generated query is one comma-separated
        /// string, which is split into cells.
        /// </summary>
        public void A92() {
            this.LineMove(1, 5);
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_kopie_porownanie_naglowek_select(:_idy::text) ", 0);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(2);
            var l1 = this.ReadSelect(2);
            l1[0] = this.ReplaceAsci(l1[0], 63, 34);
            this.SqlSetCommand(l1[0]);
            this.SqlOpenQuery(3);
            var l2 = this.ReadSelect(3);
            this.d = ",";
            // t1 stays populated after this method, and A10 to A14 reuse its cells for their
            // section title rows.
            this.t1 = this.SplitToTabl(l2[0], this.d);
            this.DruT("p21", this.t1);
        }
        
        public void A93() {
            this.a = 1;
        }
        
        /// <summary>
        /// Entry point. It checks the grid selection, then calls the layout, header, main query and
        /// section steps in this fixed order.
        /// </summary>
        public void A00() {
            this.raport = "PRR01SPEC2HISDRU2";
            this.nag = true;
            this.nag_93 = true;
            this.st = this.ToString(this.GridSelRow("PRR01SPEC2HIS"));
            // With no selected row, the method shows a message and stops before any layout or
            // query work.
            if (this.IsEmpty(this.st)) {
                this.ShowM("Nie zaznaczono żadnego rekordu!", "Kraty", 0, 2);
                return;
            }
            this.c = ",";
            this.n = this.SplitCount(this.st, this.c);
            // A single record can't be compared, so a count of 1 or less also stops the report.
            if ((this.n <= 1)) {
                this.ShowM("Do porównania konieczne jest zaznaczenie wiecej niż jednego rekordu!", "Kraty", 0, 2);
                return;
            }
            this.Header(this.raport, 91);
            this.A89();
            this.A92();
            this.A90();
            this.TOrder = (this.Tabl(0));
            this.TKumul = (this.Tabl(0));
            this.SqlSorti("t", this.TOrder, this.TKumul);
            this.A10();
            this.A11();
            this.A12();
            this.A13();
            this.A14();
        }
        
        /// <summary>
        /// Prints the current row t using the p01 layout.
        /// </summary>
        public void A01() {
            this.DruT("p01", this.t);
        }
        
        public void A02() {
            this.x = 1;
        }
        
        /// <summary>
        /// Prints the position differences. The function gets the archive table name, a code and
        /// the selected ids, and returns SQL text that is then executed.
        /// </summary>
        public void A10() {
            this.LineMove(1, 5);
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_roznice_select('kraty.kro_zlec_spec_arch'::text,'PRR01SPEC2'::text,:_idy::text) ", 0);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(4);
            this.TSELTAB = ((object[])(this.ReadSelect(4)));
            this.TSELTAB[0] = this.ReplaceAsci(this.TSELTAB[0], 63, 34);
            this.SqlSetCommand(this.TSELTAB[0]);
            this.SqlOpenQuery(5);
            // Only the first cell is replaced with the section title. The other cells still hold
            // the header values from A92, so the title row repeats them.
            this.t1[0] = "Różnice w pozycjach";
            this.DruT("n21", this.t1);
            dynamic l1;
            while (this.SqlRead(5, out l1)) {
                // Rows whose first two cells are both empty are skipped. This is the only section
                // that filters rows; A11 to A14 print every row.
                if (((this.IsEmpty(l1[0]) && this.IsEmpty(l1[1])) == false)) {
                    this.DruT("n01", l1);
                }
            }
        }
        
        /// <summary>
        /// Same steps as A10 for the mass table, without the empty-row filter.
        /// </summary>
        public void A11() {
            this.LineMove(1, 5);
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_roznice_select('kraty.kro_masa_materialu_arch'::text,'PRR01MM'::text,:_idy::text) ", 0);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(4);
            this.TSELTAB = ((object[])(this.ReadSelect(4)));
            this.TSELTAB[0] = this.ReplaceAsci(this.TSELTAB[0], 63, 34);
            this.SqlSetCommand(this.TSELTAB[0]);
            this.SqlOpenQuery(5);
            this.t1[0] = "Różnice w masach";
            this.DruT("n21", this.t1);
            dynamic l1;
            while (this.SqlRead(5, out l1)) {
                this.DruT("n01", l1);
            }
        }
        
        /// <summary>
        /// Same steps as A10 for the price table, without the empty-row filter.
        /// </summary>
        public void A12() {
            this.LineMove(1, 5);
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_roznice_select('kraty.kro_cena_materialu_arch'::text,'PRR01CM'::text,:_idy::text) ", 0);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(4);
            this.TSELTAB = ((object[])(this.ReadSelect(4)));
            this.TSELTAB[0] = this.ReplaceAsci(this.TSELTAB[0], 63, 34);
            this.SqlSetCommand(this.TSELTAB[0]);
            this.SqlOpenQuery(5);
            this.t1[0] = "Różnice w cenach";
            this.DruT("n21", this.t1);
            dynamic l1;
            while (this.SqlRead(5, out l1)) {
                this.DruT("n01", l1);
            }
        }
        
        /// <summary>
        /// Same steps as A10 for the production cost table, without the empty-row filter.
        /// </summary>
        public void A13() {
            this.LineMove(1, 5);
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_roznice_select('kraty.kro_koszty_produkcji_arch'::text,'PRR01KP'::text,:_idy::text) ", 0);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(4);
            this.TSELTAB = ((object[])(this.ReadSelect(4)));
            this.TSELTAB[0] = this.ReplaceAsci(this.TSELTAB[0], 63, 34);
            this.SqlSetCommand(this.TSELTAB[0]);
            this.SqlOpenQuery(5);
            this.t1[0] = "Różnice w współczynikach";
            this.DruT("n21", this.t1);
            dynamic l1;
            while (this.SqlRead(5, out l1)) {
                this.DruT("n01", l1);
            }
        }
        
        /// <summary>
        /// Uses a separate material comparison function, which takes only the selected ids, and
        /// prints unit prices of materials.
        /// </summary>
        public void A14() {
            this.LineMove(1, 5);
            this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_kopie_porownanie_material_select(:_idy::text) ", 0);
            this.SqlAddParameterT<string>("_idy", this.st);
            this.SqlOpenQuery(4);
            this.TSELTAB = ((object[])(this.ReadSelect(4)));
            this.TSELTAB[0] = this.ReplaceAsci(this.TSELTAB[0], 63, 34);
            this.SqlSetCommand(this.TSELTAB[0]);
            this.SqlOpenQuery(5);
            this.t1[0] = "Materiały ceny jednostkowe";
            this.DruT("n21", this.t1);
            dynamic l1;
            while (this.SqlRead(5, out l1)) {
                this.DruT("n01", l1);
            }
        }
        
        public void A99() {
            this.y = 1;
        }
        
        /// <summary>
        /// Sets the report size and margins.
        /// </summary>
        public override void Init() {
            this.Rozmiar(100, 0);
            this.MarginesInit(0, 0, 5, 2);
        }
    }
}
