/*
 * Builds a report of invoice lines tied to inventory records: A90 reads the lines from ks_faz_poz
 * joined to invoices, contractors, registers and wp_ewidencja, and can narrow the result with a
 * filter text and a quantity condition. Init registers the columns of every row key, and A91
 * prints the title and the two header rows p21 and p22. A00 clears the running totals, runs the
 * selection and header steps, then sorts the result. A01 prints each row as p01 and adds to the
 * totals, and A02 prints them as a p02 row and clears them. A99 declares the filter controls;
 * their field expressions use the aliases of A90's query.
 */
using System.Linq;
using Microsoft.CSharp;
using System.Dynamic;
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp02
{
    /// <summary>
    /// Works only through members inherited from ReportBase; the fields sum, wp, s1, druk and the t
    /// values are used here but not declared, apart from sum_pal.
    /// </summary>
    public class WPFAZ : ReportBase
    {
        /// <summary>
        /// Each Rtf call adds one column to the row key named by its first argument, so the number
        /// of calls per key gives that row's column count. The x keys get three columns each, and
        /// the p and P keys get twelve each.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 have the same three column codes (37X, 5X, 43X) and differ only in
            // alignment and in the boolean argument, which is false for every column of x04.
            Rtf("x00", "37X",  Fonts.CourierNew11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "5X",  Fonts.CourierNew11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "5X",  Fonts.CourierNew11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "5X",  Fonts.CourierNew11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "5X",  Fonts.CourierNew11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "5X",  Fonts.CourierNew11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 and p22 repeat one twelve-column layout, and A91 prints its twelve header labels
            // into these columns.
            Rtf("p21", "6X",     Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "44Y",     Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X",     Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "25X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X",     Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "44Y",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X",     Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "25X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 and P00 use almost the same codes as the header rows; they differ in the ninth
            // column (7X here, 6X in the header rows) and in alignment.
            Rtf("p00", "6X",     Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "44Y",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X",     Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "25X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 is the detail row printed by A01; the order of its twelve columns is the order
            // of the twelve values DruY passes there.
            Rtf("p01", "6X",     Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "44Y",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced text has the three semicolon-separated sections of a .NET custom numeric
            // format (positive, negative, zero). Its zero section is a single space, so a zero
            // amount would show blank instead of 0.00.
            Rtf("p01", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X",   Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26Y",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20Y",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 is the total row printed by A02; apart from the sixth column it passes false,
            // where p01 passes true.
            Rtf("p02", "6X",     Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X",    Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X",    Fonts.CourierNew8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth column, which holds the "Razem: " label in A02, is bold and
            // right-aligned, so the label sits next to the two bold total columns that follow.
            Rtf("p02", "44Y",    Fonts.CourierNew8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X",  Fonts.CourierNew8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X",   Fonts.CourierNew8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X",  Fonts.CourierNew8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26Y",   Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X",   Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20Y",  Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "6X",     Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X",    Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "44Y",    Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X",   Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26Y",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Y",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P00 and P01 use upper-case keys and are defined separately from p00 and p01.
            // ColumnHide in A00 names both forms in each call.
            Rtf("P00", "6X",     Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "44Y",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X",     Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "6X",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "25X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "20X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "20X",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Unlike p01, the seventh column of P01 uses 6X and the tenth uses 25Y.
            Rtf("P01", "6X",     Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "12X",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X",    Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "44Y",    Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{####### ### ##0.00;####### ### ##0.00; }",  Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "6X",   Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "7X",   Fonts.CourierNew8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "8X",  Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "25Y",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "20X",   Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "20Y",  Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page-level settings come after all column definitions and before the per-row
            // formatting calls.
            Orientacja(true);
            this.Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);

            // Among the x rows, only x01 gets both a top and a bottom border, and x04 gets only a
            // bottom one; x02 and x03 are formatted without borders.
            FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
            FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);

            // The same separator setting used for x04 is applied to the total row p02.
            SeparatorBeforeFirstColumn("p02", false);
            FormatRow("p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p21", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);

            // P01 gets its own formatting and borders, because the p01 calls above do not cover
            // the upper-case key.
            FormatRow("P01", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew11, KnownColor.Black);
            TopBorder("P01", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 12, 0, 2, 0, KnownColor.Black);
        }

        /// <summary>
        /// Declared dynamic so that adding t[6] in A01 works whatever run-time type that value has;
        /// it starts at 0 in A00 and is reset to 0 in A02.
        /// </summary>
        dynamic sum_pal;

        /// <summary>
        /// Builds the SQL text in s1, edits the two placeholders in its WHERE clause, then sets it
        /// as the command and opens the query.
        /// </summary>
        public void A90() 
        {
        
            // PostgreSQL text. The first column joins the register symbol to nr_inw left-padded
            // with zeros to 20 characters; for symbol 'A' and number '123' that gives 'A' followed
            // by 17 zeros and 123, so numbers sort by length before digits. The osoba column comes
            // from the newest wp_dokumenty row of type WU dated on or before the invoice date. The
            // w_o2 and w_m2 joins add nothing to the SELECT list, but A99 names their columns as
            // filter fields. ORDER BY 1,2,4 sorts by that key, then the symbol, then the invoice
            // date.
            s1 = @"
            		SELECT
                    	 w_r.symbol||lpad(wp.nr_inw,20,'0') as sort,
                   		 w_r.symbol,
            	         wp.nr_inw,
            	         f.d_dowodu,
              	         coalesce(f_p.opis_wlasny,f_p.opis) as opis,
            	         coalesce(f_p.k_netto,0),
            	         coalesce(f_p.ilosc,f_p.ilosc_2,0) as ilosc_paliwa,
            	         sd.sd,
            	         f.ndowo,
            	         kom_org,
            	         k.skrot,
            		     f.nr_dowodu,
                 		 (select w_o.opis 
                          from  wp_dokumenty w_d
                          left join wp_osoby w_o on w_o.id=w_d.id_wp_osoby
                          left join wp_typ_dokumentu w_t on w_t.id=w_d.id_wp_typ_dokumentu
                          where data<=f.d_dowodu and id_wp_ewidencja=wp.id and w_t.typ='WU'
                          order by data desc limit 1 ) as osoba
            from ks_faz_poz f_p
            left join ks_faz f on f.id=f_p.id_ks_faz
            left join sl_sd sd on sd.id=f.id_sl_sd
            left join kontr_perso k_p on k_p.id=f.id_kontr_perso
            left join kontr k on k.id=k_p.id_kontr
            left join sl_kom_org k_o on k_o.id=f.id_sl_kom_org
            join wp_ewidencja wp on wp.id=f_p.id_wp_ewidencja
            left join wp_rejestry w_r on w_r.id=wp.id_wp_rejestry
            left join
                   (select w_d1.id_wp_ewidencja,max(w_o1.osoba) as osoba,max(data) as data,max(w_o1.id) as id
                    from wp_dokumenty w_d1
                    left join wp_osoby w_o1 on w_o1.id=w_d1.id_wp_osoby 
                    group by w_d1.id_wp_ewidencja ) w_o2 on w_o2.id_wp_ewidencja=wp.id
            left join
                   (select w_d1.id_wp_ewidencja,max(w_m1.miejsce) as miejsce,max(data) as data,max(w_m1.id) as id
                    from wp_dokumenty w_d1
                    left join wp_miejsca w_m1 on w_m1.id=w_d1.id_wp_miejsca 
                    group by w_d1.id_wp_ewidencja ) w_m2 on w_m2.id_wp_ewidencja=wp.id
            WHERE true and 1=1
            order by 1,2,4
            	";

			// With druk set, the always-true 1=1 becomes a test that ilosc or ilosc_2 is present,
			// so only lines with a quantity remain. This edit runs before the selection text is
			// added, so it only works on the template.
			if(druk) s1 = Replace(s1, "1=1", "coalesce(f_p.ilosc,f_p.ilosc_2) is not null");

            // Only the words "WHERE true" are replaced, so the " and 1=1" part (or its druk form)
            // stays after the inserted condition. A selection X gives "WHERE X   and 1=1".
            if (WarSelekt != "") s1 = Replace(s1, "WHERE true", "WHERE "+WarSelekt+"  ");

            // The command has to be set before the query is opened, because SqlOpenQuery takes no
            // SQL of its own.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
		/// <summary>
		/// Sets the report flags and title, runs the shared NAGLOWEK1 algorithm, then prints the
		/// two header lines.
		/// </summary>
		public void A91()
		{
			// These flags and names must be set before RunAlgor below, which runs afterward with
			// them already in place.
			raport_strona	= true;
			raport_move		= true;
			raport_nazwa	= @"Faktury wyposażenie";
			raport_selekcja = true;
			
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";

            // The header algorithm runs before the column headings, so its output comes above p21
            // and p22.
            RunAlgor("NAGLOWEK1");

            //                             6    |12              |  11           |   44       |  11      | 7        | 8
			DruP("p21", "Rej",  "Numer  ",          "Data   ",      "Opis   ",      "Wartość", "Ilość", "Symbol", "Numer ", "Komórka", "Skrót       ", "Numer  ", "Użytkownik ");
			// Each header call passes twelve labels, one for each of the twelve Rtf columns of p21
			// and p22. The fifth and sixth labels sit above the two numeric columns that A01 adds
			// up.
			DruP("p22", "   ",  "inwent.",          "faktury",      "faktury",      "faktury", "paliwa", "dowodu", "dowodu", "org.    ", "kontrahenta", "faktury", "wyposażenia");
	    }

        /// <summary>
        /// Prepares a run: names the header rows, clears the totals, sets which columns are hidden,
        /// runs the selection and header steps, and sorts the result.
        /// </summary>
        public void A00()
        {
			// The list "p21,p22" is exactly the two header row keys that A91 prints.
			Draw("EXCEL", "p21,p22", "");
			// The totals have to start at 0 here, because A01 adds to them with += and A02 only
			// clears them after printing.
			sum = 0;
			sum_pal = 0;
			wp = "";

			// An empty druk_rej becomes false; any other value is kept as it is.
			druk_rej = IsEmpty(druk_rej) ? false : druk_rej;

			// Every call but the last passes true, and each names one lower-case and one
			// upper-case row key together with a column caption.
			ColumnHide("p00,P00", "Rejest", true);
			ColumnHide("p01,P01", "Numer inwentarzowy", true);
			ColumnHide("p02,P02", "Data faktury", true);
			ColumnHide("p03,P03", "Opis faktury", true);
			ColumnHide("p04,P04", "Wartość faktury", true);
			ColumnHide("p05,P05", "Ilość paliwa", true);
			ColumnHide("p06,P06", "Symbol dowodu", true);
			ColumnHide("p07,P07", "Numer dowodu", true);
			ColumnHide("p08,P08", "Komórka org.", true);
			ColumnHide("p09,P09", "Skrót kontrahenta", true);
			ColumnHide("p10,P10", "Numer faktury", true);
			ColumnHide("p11,P11", "Użytkownik wyposażenia", false);

			// selekcja is true only while these two calls run and is set back to false before
			// sorting.
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;

			// Both tables go to SqlSorti together with the result name "t", so they have to be
			// built first.
			TOrder = Tabl(0);
			TKumul = Tabl(23, 3, 0);
			SqlSorti("t", TOrder, TKumul);
        }

		/// <summary>
		/// Prints one detail row and adds its amounts to the running totals that A02 prints.
		/// </summary>
		public void A01()
		{
			// t[1] to t[12] fill the twelve p01 columns in order. Adding a query column means
			// changing this call, the p01 definitions and the headers together.
			DruY("p01", t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
			
			// t[5] is printed under the "Wartość / faktury" heading and t[6] under "Ilość /
			// paliwa". Rows of 100.00 and 50.50 leave sum at 150.50 for A02.
			sum +=	t[5];
			sum_pal +=	t[6];
			// The second printed value is kept, so the latest one labels the total row that A02
			// prints.
			wp = t[2];
		}

        /// <summary>
        /// Prints the totals gathered since the last reset as a p02 row, then resets them so the
        /// next group starts at zero.
        /// </summary>
        public void A02()
		{
			// Twelve values are passed, matching the twelve p02 columns; the two totals fall in
			// the fifth and sixth columns, where p02 has a numeric format and bold type.
			DruY("p02", "", "", "", "Razem: "+wp, sum, sum_pal,"","","","","","");
			// Without this reset, the next total row would also include the amounts already
			// printed.
			sum = 0;
			sum_pal=0;
            wp = "";
        }

        /// <summary>
        /// Declares the selection controls by calling WARS; the shared variables set first are
        /// reused as arguments to every call.
        /// </summary>
        public void A99()
        {
			// Wybór standardowy
				
				// choiceList;dropDownStype;maxLength;numLength;dotLength;maskEdit;widocznosc

				choiceList="";
				// These shared values are read by each WARS call below, so changing one here
				// affects every control that passes it.
				dropDownStyle = 0;
				
				maskEdit = "";
				widocznosc = 3;

				// Panel (1) - górny

				varName = "kon";
				fieldName = "mag.magazyn";
				parName = "kkk";

				maxLength = 100;
				numLength = 10;
				dotLength = 0;

				foreColor= "0;0;0";
				backColor1 =  "230;232;222";
				backColor2 = "237;235;224";
				gradientStyle = 0;

				oper ="";
				equal ="";
				lessThen ="";
				greaterThen = "";

				// The list query returns symbol as v and k, with the o column joining symbol and
				// nazwa. The field expression w_r.symbol is the register alias from A90's query.
				WARS(this, "ComboBox",  maxLength, numLength, dotLength, "select symbol as v, symbol as k, symbol||' - '||nazwa as o from wp_rejestry  order by k",dropDownStyle,"C","rej","w_r.symbol","rej",widocznosc,"Rejestr", foreColor, backColor1, backColor2,gradientStyle,oper, equal, lessThen, greaterThen);
				WARS(this, "TextBox",  maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nri", "wp.nr_inw", "nr_inw", widocznosc, "Nr inwentarzowy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS(this, "TextBox",  maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wp.nazwa", "wp.nazwa", "wp.nazwa", widocznosc, "Nazwa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				// DISTINCT ON (osoba) keeps one wp_osoby row for each osoba value; the field
				// w_o2.osoba refers to the grouped join in A90.
				WARS(this, "ComboBox",  maxLength, numLength, dotLength, "select distinct on (osoba) osoba as v, opis||' - '||osoba as k from wp_osoby order by osoba", dropDownStyle, "C", "osob", "w_o2.osoba", "osoba",widocznosc , "Użytkownik", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				// coalesce turns a missing opis into an empty string, so a place without a
				// description still shows as "miejsce - " and not as NULL.
				WARS(this, "ComboBox",  maxLength, numLength, dotLength, "select miejsce as v, miejsce as k, miejsce||' - '||coalesce(opis,'') as o from wp_miejsca  order by k",dropDownStyle,"C","miej","w_m2.miejsce","miejsce",widocznosc,"Miejsce użytkowania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                // The date control uses f.d_dowodu, the invoice date that A90 also uses as its
                // third sort column.
                WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "f.d_dowodu", "f.d_dowodu", "f.d_dowodu",  widocznosc, "Data faktury", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				
				
				// The checkbox variable druk is the flag that A90 tests before it replaces 1=1.
				// Unlike the other controls, it passes 1 instead of widocznosc, leaves the field
				// names empty, and gives "=" and "0" as its operator and value.
				WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk", "", "", 1, "Drukować tylko paliwo ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

        }
    }
}
