/*
 * Builds a printed list of analytic codes, each followed by its sub-items, from the sl_anal and
 * sl_subanal tables. A00 sets the two running counters, runs the query in A90 and sorts the rows
 * into the array t. A01 then prints each row in one of two layouts, depending on whether its
 * sub-item code is empty. A91 sets the report options and prints a two-line column heading. Init
 * defines the five column widths and styles shared by every row layout.
 */
using System.Drawing;

using QualaTro.Algor;


namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public class ANALITYKI1 : ReportBase
    {
        #region Module

        public void A90()
        {
            // The union returns one row per analytic with an empty sub-item code, plus one row per
            // sub-item; union also drops duplicate rows. The code is left-padded to 6 characters,
            // so ordering by column 1 sorts by length first: "7" becomes "     7" and comes before
            // "    12".
            s20 =
                @"
            select * from
            	(select lpad(a.analityka,6,' '), trim(s.kods),s.opis from sl_anal a
            		join sl_subanal s  on (a.id=s.id_sl_anal)
            	union
            	select lpad(a.analityka,6,' '), '' as kods, a.opis from sl_anal a
            ) x order by 1, 2
            ";
            // The command is set before the query is opened, so SqlOpenQuery runs this text.
            SqlSetCommand(s20);
            SqlOpenQuery(0, null);

        } // method A90                                                    
        #endregion

        #region RunModules

        public void A91()
        {
            // Page, move and selection options are switched on, and the two extra name fields are
            // cleared before the heading algorithm runs.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analityki";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            // The heading is split across rows p01 and p02, so each column's title is read top to
            // bottom, for example "Kod" over "słownika". Each call passes five values, one per
            // column defined in Init.
            DruP("p01", "Lp", "Kod", "", "Kod ", "Opis pozycji analicztycznej");
            DruP("p02", "", "słownika", "", "pozycji", "");
        } // method A91                                                                                                                 

        #endregion

        #region Actions

        public void A92()
        {
            p = 1;
        } // method A92                                                                                                                                                     


        #endregion

        #region Events
        public void A00()
        {
            // Both counters start at 1. lp_an numbers the analytics, and lp_poz numbers the
            // sub-items.
            lp_an = 1;
            lp_poz = 1;
            raport = "ANALITYKI1";
            A90();
            // The report name is passed with 91 for the header and 92 for the footer.
            Header(raport, 91);
            Footer(raport, 92);

            TOrder = Tabl(0);
            TKumul = Tabl(6);

            // Sorting fills t, whose indexes follow the select list: t[0] is the padded analytic
            // code, t[1] the sub-item code and t[2] the description.
            SqlSorti("t", TOrder, TKumul);
        } // method A00                                                                                                                                                                                                                            

        public void A01()
        {
            // An empty sub-item code comes only from the second half of the union, so this branch
            // prints the analytic's own line.
            if (t[1] == "")
            {
                // The analytic line fills columns 1, 2 and 5 in bold style p03, leaving the
                // sub-item columns blank.
                DruP("p03", lp_an, t[0], "", "", t[2]);
                lp_an += 1;
            }
            else
            {
                // A sub-item line fills columns 3, 4 and 5 instead, so it appears indented under
                // its analytic.
                DruP("p04", "", "", lp_poz, t[1], t[2]);
                lp_poz += 1;
            }

        } // method A01                                                                                                                                               
        public void A02()
        {
            // Resetting lp_poz restarts sub-item numbering at 1. Without it, numbering would carry
            // on from the previous group.
            lp_poz = 1;
        } // method A02                                                                                                                                                         


        #endregion

        #region Init

        public void A99()
        {
            x = 1;
        } // method A99                                                                                              

        public override void Init()
        {
            // Every row style p00 to p04 gets the same five columns, with widths 6X, 7X, 5X, 8X
            // and 39X. These must stay matched to the five values passed to each DruP call.
            Rtf("p00", "6X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "6X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "39X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "6X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "39X", Fonts.Arial8, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The analytic rows are bold and right-aligned, and their second column uses false
            // where the other columns use true.
            Rtf("p03", "6X", Fonts.Arial8Bold, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8Bold, Alignment.TopRigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8Bold, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8Bold, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "39X", Fonts.Arial8Bold, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "6X", Fonts.Arial8, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial8, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial8, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "39X", Fonts.Arial8, Alignment.TopRigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The margins and scale are set before the row formats and borders that follow.
            MarginesInit(1, 5, 5, 2);
            Skala(1, 95);


            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Each row style gets the same top and bottom border, so headings and data lines are
            // separated in the same way.
            TopBorder("p01", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 0, 2, 0, KnownColor.Black);

            TopBorder("p02", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 5, 0, 2, 0, KnownColor.Black);

            TopBorder("p03", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 5, 0, 2, 0, KnownColor.Black);

            TopBorder("p04", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 5, 0, 2, 0, KnownColor.Black);
        } // method Init                                                                                                      


        #endregion
    }
}
