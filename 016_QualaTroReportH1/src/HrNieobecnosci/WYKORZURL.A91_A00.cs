/*
 * Sets up a leave-usage report in two steps. A91 sets the report flags, the title, a
 * month-and-year subtitle and a two-line printed heading. A00 registers captions for fifteen
 * columns and resets working state. It then runs the report's algorithm and header with selection
 * switched on, clears three tables and sorts table t.
 */
namespace QualaTro.Report.H1.HrNieobecnosci
{
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class WYKORZURL : ReportBase
    {
        public void A91()
        {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Urlop wykorzystany";
            this.raport_selekcja = true;
            // The subtitle comes from the base period fields mcKala and rokKala, and the second
            // subtitle line is left empty.
            this.raport_nazwa_rm1 = this.MiesiacRok(base.mcKala, base.rokKala);
            this.raport_nazwa_rm2 = "";
            base.RunAlgor("NAGLOWEK0", 0);
            // After the row name, each DruP row holds fifteen captions that line up with columns
            // p00 to p14, so the second row prints day, hour and minute units under each leave
            // group.
            DruP(new string[] { "p21", "Lp.", "Numer  ", "Nazwisko i imię", "Etat", "Dział", "Rodz", "   ", "Urlop zaległy", "", "   ", "Urlop należny", "", "", "Urlop łącznie", "" });
            DruP(new string[] { "p22", "   ", "       ", "               ", "    ", "     ", "url ", "dni", "godzin", "minut  ", "dni", "godzin", "minut  ", "dni", "godzin", "minut" }); 
        }

        public void A00()
        {
            this.ColumnHide("p00", "Lp", true);
            this.ColumnHide("p01", "Numer", true);
            this.ColumnHide("p02", "Nazwisko i imię", true);
            this.ColumnHide("p03", "Etat", true);
            this.ColumnHide("p04", "Dział", true);
            this.ColumnHide("p05", "Rodzaj urlopu", true);
            this.ColumnHide("p06", "Urlop zaległy - dni", true);
            this.ColumnHide("p07", "Urlop zaległy - godziny", true);
            this.ColumnHide("p08", "Urlop zaległy - minuty", true);
            this.ColumnHide("p09", "Urlop należny - dni", true);
            this.ColumnHide("p10", "Urlop należny - godziny", true);
            this.ColumnHide("p11", "Urlop należny - minuty", true);
            this.ColumnHide("p12", "Urlop łącznie - dni", true);
            this.ColumnHide("p13", "Urlop łącznie - godziny", true);
            this.ColumnHide("p14", "Urlop łącznie - minuty", true);
            this.typ = 0;
            this.p = 0;
            this.fl_b = false;
            this.selekcja = true;
            // selekcja is true only around the algorithm and Header calls, and is switched off
            // before the tables are prepared.
            base.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 0x5b);
            this.selekcja = false;
            this.t2 = this.SqlZerujT(this.t2);
            this.t3 = this.SqlZerujT(this.t3);
            this.t4 = this.SqlZerujT(this.t4);
            // The order and cumulation tables each hold the single value 0, and SqlSorti uses both
            // when sorting table t.
            this.TOrder = this.Tabl(new object[] { 0 });
            this.TKumul = this.Tabl(new object[] { 0 });
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
