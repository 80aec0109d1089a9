/*
 * Produces a tabular report that lists rows from a query, converting two boolean flags to
 * 'Tak'/'Nie' text, under a two-line column header. A90 builds and opens the query, A91 sets the
 * report flags and prints the header rows, A00 sets selection and calls RunAlgor and Header before
 * sorting into t1, and A01 prints one detail row from t1. Init declares the column layout and
 * borders for each row style id used by DruP. Those ids must match across methods: DruP("p01",
 * ...) passes six values because Init defines six columns for p01.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsPlanPk
{
    public class PLANPK : ReportBase
    {
        public void A90()
        {
            // The query yields exactly six columns, in the same order that A01 reads t1[0] to
            // t1[5]. The source after FROM is the token :select rather than a table name. Rows are
            // sorted by konto and then pk1, so entries with equal konto are ordered by pk1.
            s1 =
            @"
                    SELECT konto,
                           pk1,
                           opis,
                           case when par1 then 'Tak' else 'Nie' end as par1,
                           case when par2 then 'Tak' else 'Nie' end as par2,
                           konto_from
                    FROM :select
                    ORDER BY konto, pk1
            	";
            // The command text must be set before the query is opened with index 0.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            // These flags and the report name are set before RunAlgor and DruP run, so the header
            // they produce can use them.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = @"Pozycje analityczne kosztów";
			raport_selekcja = true;
            // Both extra name lines are cleared, so nothing from an earlier setting carries into
            // this report.
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            
            // Naglowki kolumn

            DruP(new string[] { "p21", "Konto", "PK", "Opis", "Stałe- ", "Zależne-  ", "Konto      " });
            DruP(new string[] { "p22", "     ", "  ", "    ", "zmienne", "niezależne", "przenoszone" });

        }

        public void A00()
        {
            // Selection is switched on before RunAlgor and Header run.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            // TOrder and TKumul are built first because SqlSorti takes them as arguments when it
            // fills t1.
            TOrder = Tabl(0);
            TKumul = Tabl(3, 0);
            SqlSorti("t1", TOrder, TKumul,1);
        }

        public void A01()
        {
            // Uses the p01 style, whose six columns in Init line up with the six query columns in
            // t1.
            DruP("p01", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5]);
        }

        public override void Init()
        {
            // For each row id, successive Rtf calls add columns in order. The x00 to x04 ids get
            // three columns each (37X, 5X, 43X), and the p ids get six (6X, 7Y, 55X, 8X, 8X, 14X).
            // All rows of one id must be declared before that id is used in FormatRow or DruP.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Two calls for p21 use the same 8X spec, which gives two equal-width columns for the
            // two 'Tak'/'Nie' fields.
            Rtf("p21", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "55X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "55X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "55X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The p01 layout repeats p00 column for column. The first three columns are centred
            // and the last three are left-aligned.
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "55X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page size and scale are set after all columns are declared and before any per-row
            // formatting.
            Rozmiar(0, 0);
            Skala(1, 93);
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow gives x01 its own spacing values, while x02 and x03 share identical values
            // in the next calls.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows use CourierNew12 in FormatRow even though their columns were declared
            // with Arial9 in Rtf.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
            // p21 and p22 get the same top and bottom border values, so the two header lines are
            // drawn alike. p01 gets different top border values from the header rows.
            TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);

        }

    }
}
