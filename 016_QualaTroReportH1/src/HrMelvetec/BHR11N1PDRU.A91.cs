/*
 * Draws a report's page header and column headings for a chosen month and year. For firm codes ODG
 * and WPK it draws the header itself, with a fixed caption, a centred title, the month-year and
 * the current date and time from a query. Other firms set header fields and run the NAGLOWEK0
 * algorithm instead. Both paths then print the two-row column heading.
 */
namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU : QualaTro.Algor.ReportBase
    {

        public void A91()
        {
            
            if (idfirm == "ODG" || idfirm == "WPK")
            {
                Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 85, 5, 0);
                raport_dp2 = ToInt(LengthText(tyt, "Verdana", 11, 1));
                // Centres the text on x = 105 by subtracting half its measured width; a width of
                // 40 gives xx = 85.
                xx = 105 - raport_dp2 / 2.0;
                Draw("STR", tyt, "Verdana", 11, 1, 0, 0, 0, xx, 20, 0);
                raport_dp2 = ToInt(LengthText(MiesiacRok(_mc, _rok), "Verdana", 10, 1));
                xx = 105 - raport_dp2 / 2.0;
                Draw("STR", MiesiacRok(_mc, _rok), "Verdana", 11, 1, 0, 0, 0, xx, 25, 0);
                // The query returns the current date and time as two text columns, read into TF[0]
                // and TF[1] through query slot 77.
                SqlSetCommand("select to_char(now()::date ,'dd.MM.YYYY r.'),to_char(now(), 'HH24:MI'::text)");
                SqlOpenQuery(77);
                TF = ReadSelect(77);
                Draw("STR", TF[0], "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
                poz_nag += 4; ;
                Draw("STR", TF[1], "Verdana", 10, 0, 0, 0, 0, 200, 9, 0, 1);
                LineMove(1, 22);
            }
            else
            {
                // These fields are set before RunAlgor so they are in place when NAGLOWEK0 runs.
                raport_strona = true;
                raport_move = true;
                raport_nazwa = tyt;
                raport_selekcja = true;
                raport_nazwa_rm1 = MiesiacRok(_mc, _rok);
                raport_nazwa_rm2 = "";
                RunAlgor("NAGLOWEK0", 0);
            }
            LineMove(1, 13);
            // Each column title is split across rows p01 and p02, so both rows must keep the same
            // column order.
            DruP("p01", "Rok mc", "Podst.", "Kwota    ", "Kwota    ", "Nieperiod/12", "Nieperiod/12", "Godziny   ", "Godziny   ", "Godziny", "Godziny", "ZUS");
            DruP("p02", "      ", "      ", "brutto   ", "bez ZUS  ", "brutto    ", "bez ZUS   ", "do urlopu ", "nominalne ", "przepracowane", "praca+urlop", "proc");
        }
    }
}
