/*
 * Prints an order's header: it sets the report flags, runs NAGLOWEK0, marks a cancelled or
 * unconfirmed order, then prints the order number and date, a seller block from TFirma, a buyer
 * block from TZam, a date and payment row and a two-line column heading. All values come from the
 * TZam and TFirma fields of the partial class.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.ZamObce
{
    using System.Dynamic;
    using Microsoft.CSharp.RuntimeBinder;
    
    public partial class ZAMOFORMULARZ: QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            raport_strona = false;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0", 0);

            // The cancelled text is drawn only when TZam[13] is -1, and the next line draws the
            // unconfirmed text only when TZam[17] is false and panelName is ORO02.
            if(TZam[13]== -1) Draw("STR", "Zamówienie anulowane", "Verdana", 50, 0, 160, 160, 160, 53, 20, 45);
            if(TZam[17] == false && panelName == "ORO02") Draw("STR", "Zamówienie niepotwierdzone", "Verdana", 50, 0, 160, 160, 160, 20, 20, 45);

            DruP("v01", "Zamówienie nr " + TZam[0] + " z dnia " + TZam[2]);
            if(!IsEmpty(TZam[16])) DruP("v01", TZam[16]);

            LineMove(1, "n03");

            DruP("n01", "Sprzedawca", TFirma[0]);
            DruP("n03", "", TFirma[1], TFirma[5]);
            if(!IsEmpty(TFirma[2])) DruP("n03", "", TFirma[2]);
            DruP("n03", "", TFirma[4] + ", " + TFirma[3]);
            // Steps back one n03 line after the address lines, then calls n02.
            LineMove(-1, "n03");
            //dla spójnosci kodu
            DruP("n02"); 
            
         
            DruP("n01", "Nabywca", TZam[4]);
            DruP("n03", "", TZam[5], TZam[10]);
            if(!IsEmpty(TZam[6])) DruP("n03", "", TZam[6]);
            DruP("n03", "", TZam[7] + ", " + TZam[9] + " " + TZam[8]);
            LineMove(-1, "n03");
            //dla spójnosci kodu
            DruP("n02");
            
            DruP("m01", "Data realizacji", TZam[3], "Sposób płatności", TZam[11], "Termin płatności", TZam[12]);
            
            LineMove(1, "n03"); 
            
            // With the p22 row below, this forms a two-line heading that puts brutto under the
            // price and value columns, while blank strings fill the other columns.
            DruP("p21",
                "Lp.", "Indeks", "Nazwa", "JM", "Ilość", "Cena  ", "Wartość");

            
            DruP("p22",
                "   ", "      ", "     ", "  ", "     ",  "brutto", "brutto ");

        }
    }
}
