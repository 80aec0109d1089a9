/*
 * Draws one page of a report headed "Wezwanie do zapłaty": company details from TFirma at the top,
 * page-number and original/copy markers, the customer block from Kont, then runs algorithm 92 on
 * the report. Only the first page also gets an RTF text block before the two-row table heading;
 * later pages get just the heading.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR05DRU : ReportBase
    {// wezwanie userek 5
      

        public void A91()
        {
            sciezka = TPath[0] + "WEZWANIE.RTF"; 
            
            Draw("STR",TFirma[0], "Verdana",10, 1, 0, 0, 0, 10,  5, 0);
            Draw("STR",TFirma[1], "Verdana",10, 1, 0, 0, 0, 10,  9, 0);
            Draw("STR",TFirma[2], "Verdana", 10, 0, 0, 0, 0, 10,13, 0);
            Draw("STR",TFirma[3] + " " + TFirma[4]  , "Verdana", 10, 0, 0, 0, 0, 10,17, 0);
            Draw("STR",TFirma[5] , "Verdana", 10, 0, 0, 0, 0, 10,21, 0);
            Draw("STR",TFirma[8], "Verdana",10, 0, 0, 0, 0, 200,5, 0,1);
            Draw("STR",TFirma[9], "Verdana",10, 0, 0, 0, 0, 200,9, 0,1);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana",12, 0, 0, 0, 0, 167, 12, 0);
            Draw("ORG", "Oryginał|Kopia", "Verdana", 10, 1, 0, 0, 255, 170, 20, 0);


            Draw("STR",Kont[0], "Verdana",13, 0, 0, 0, 0, 106, 30, 0);
            Draw("STR",Kont[1], "Verdana",13, 0, 0, 0, 0, 106, 34, 0);
            // With Kont[1] empty, the next two lines move up 4 to close the gap, e.g. Kont[5]
            // lands at 38 instead of 42.
            if (IsEmpty(Kont[1])) h = 4; else h = 0;
            Draw("STR",Kont[3] + " " + Kont[4], "Verdana",13, 0, 0, 0, 0, 106, 38-h, 0);
            Draw("STR",Kont[5], "Verdana",13, 0, 0, 0, 0, 106, 42-h, 0);
            Draw("STR","Nr klienta", "Verdana",11, 0, 0, 0, 128, 20, 30, 0);
            Draw("STR",Kont[6], "Verdana",11, 0, 0, 0, 128, 44, 30, 0);
            Draw("STR","Wezwanie do zapłaty", "Verdana", 14, 0, 0, 0, 128, 80, 60, 0);
            Draw("STR",Kont[7], "Verdana", 14, 0, 0, 0, 128, 135, 60, 0);
            RunAlgor(raport, 92);
            n = NumerStrony();
            // The RTF block appears only on page one.
            if (n == 1)
            {
                LineMove(1, 60);
                // The two marker strings end with Kont[9], so each customer value selects its own
                // markers in WEZWANIE.RTF.
                RtfToSpoolStream(sciezka, "RTF1", "##WEZWANIE1" + ToString(Kont[9]), "##WEZWANIE2" + ToString(Kont[9]));
                // Names and values pair by position: <<data>> gets TFirma[8], <<telefon>> the
                // fixed string.
                Param("RTF1_POLA", "<<data>>", "<<telefon>>");
                Param("RTF1_WART", TFirma[8], "000 00000 00");
                // This uses RTF1 and both parameter sets, so they must be set up first.
                Draw("RTF", 10, 0, 180, 0, "RTF1", "RTF1_POLA", "RTF1_WART");
                DruP("p01", "", "Numer", "Data", "Termin", "Opis", "Kwota");
                DruP("p02", "", "faktury", "faktury", "płatności ", "", "faktury");
            }
            else
            {
                LineMove(1, 60);
                DruP("p01", "", "Numer", "Data", "Termin", "Opis", "Kwota");
                DruP("p02", "", "faktury", "faktury", "płatności", " ", "faktury");
            }

        }
    }
}
