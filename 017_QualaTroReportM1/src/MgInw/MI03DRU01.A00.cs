/*
 * Prepares report MI03DRU01: passes seven column keys and captions to ColumnHide, zeroes three
 * totals, runs algorithm step 90 and, only if IsSelect is then true, step 91, the header, a sort
 * and number formats.
 */
namespace QualaTro.Report.M1.MgInw
{
    using QualaTro.Algor;
    
    public partial class MI03DRU01 : ReportBase
    {
        public void A00()
        {
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Indeks", true);
            ColumnHide("p02", "Nazwa", true);
            ColumnHide("p03", "Jednostka miary", true);
            ColumnHide("p04", "Ilość", true);
            ColumnHide("p05", "Cena", true);
            ColumnHide("p06", "Wartość", true);
            this.suma = 0;
            this.suma_w = 0;
            this.suma3_w = 0;
            raport = "MI03DRU01";
            RunAlgor(raport, 90);
                // Returning here skips step 91, the header, sorting and formatting.
                if (!this.IsSelect) return;
            RunAlgor(raport, 91);
            Header(raport, 91);
            this.TOrder = Tabl(5);
            this.TKumul = Tabl(0);
            // Uses the two tables assigned just above, so those assignments must come first.
            SqlSorti("t", TOrder, TKumul);
                FormatDot("p03", 4, -2); FormatDot("p04", 4, -2);
                FormatDot("p05", 4, -2); FormatDot("p06", 4, -2);  // format wyliczonych pól
        }

    }
}
