/*
 * Builds and runs an employee query for a report and draws the report's page header. A90 fills the
 * sort column according to the sort setting, adds any selection condition, binds datap and opens
 * the query. A91 uses the same datap as the print date, runs the NAGLOWEKKADR header algorithm in
 * one of two modes and then draws two fixed text lines.
 */
namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODRENTOWA : QualaTro.Algor.ReportBase
    {
        public void A90() {
            this.s1 = "SELECT\r\n            \t\t\tnr_prac,\r\n            \t\t\tnazwisko,\r\n            \t\t\timie,\r\n            \t\t\t(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ODRENTOWA')::varchar,(nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),\r\n            \t\t\tsortuj\r\n            \tFROM ka_perso\r\n            \tWHERE prac is not null\r\n            \tORDER BY sort";
            // Only "E" sorts by employee number as text padded to 120 characters; every other
            // value, including empty, sorts by surname padded to 60 followed by first name padded
            // to 60.
            if (IsEmpty(this.sort)) { this.s1 = Replace(this.s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort"); }
            else if (this.sort == "E") { this.s1 = Replace(this.s1, "sortuj", "rpad(nr_prac::text,120) as sort"); }
            else if (this.sort == "N") { this.s1 = Replace(this.s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort"); }
            else { this.s1 = Replace(this.s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort"); }
            if (this.WarSelekt != "") { this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND "); }
            this.SqlSetCommand(this.s1);
            // The year of datap is passed to kadry.sygnatura, so the signature depends on the
            // report date.
            this.SqlAddParameter("datap", this.datap);
            this.SqlOpenQuery(0, null);
        }
        
        public void A91() {
            // An empty pieczec defaults to true, so the header runs in mode 0 unless pieczec is
            // explicitly false.
            if (IsEmpty(this.pieczec)) { this.pieczec = true; }
            this.raport_wydruk = this.datap;
            if (this.pieczec) { this.RunAlgor("NAGLOWEKKADR", 0); }
            else { this.RunAlgor("NAGLOWEKKADR", 1); }
            this.Draw(new object[] { "STR", "Dział Finansowo-Księgowy", "Verdana", 14, 1, 0, 0, 0, 70, 30, 0 });
            this.Draw(new object[] { "STR", "W/m", "Verdana", 14, 1, 0, 0, 0, 100, 35, 0 });
        }
    }
}
