/*
 * Prepares and prints a report: it reads the panel name and two panel fields, resets the counter
 * and flags, runs the algorithm and header for raportShort, sorts table "t" by order and
 * cumulation tables, then prints blank lines and a signature line.
 */
namespace QualaTro.Report.M1.OCWydruki
{
    using QualaTro.Algor;

    public partial class BOC_POMIARYDRU : ReportBase
    {
        public void A00()
        {
            this.pn = base.PanelName();
            this.TK = (object[]) base.ReadFieldPanel(new string[] { "OC_POMIARY", "id_oc_odwieszanie_spec" });
            // Counter and both flags are reset here so each call starts fresh.
            this.lp = 0;
            this.flaga = true;
            this.fl_nag = true;
            base.RunAlgor(this.raportShort, 90);
            base.Header(this.raportShort, 0x5b);
            this.TOrder = base.Tabl(new object[] { 11 });
            this.TKumul = base.Tabl(new object[] { 10, 0 });
            // TOrder and TKumul must be built before this sort uses them.
            SqlSorti("t", this.TOrder, this.TKumul);
            // =============== Druki
            base.DruP(new string[] { "z01", " " });
            // Together with the line above, three blank z01 lines come before the date and
            // controller signature line.
            base.DruP(new string[] { "z01", " " });
            base.DruP(new string[] { "z01", " " });
            base.DruP(new string[] { "z01", "Data ..........................................                                                                           Kontroler ............................................." });
        }
    }
}
