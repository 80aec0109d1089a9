/*
 * Draws a fixed page header through Draw calls: four TFirma lines, the title, nazwa_rm1 and
 * nazwa_rm2, TFirma[6] and TFirma[7], and an NRS field, then calls LineMove and calls DruSel only
 * when selekcja is set.
 */
using System.Linq.Expressions;
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3 
{
    public partial class xxxxANALKONTZL3 : ReportBase
    {    
        public void A57()
        {
            // TFirma must hold at least eight entries, because indices 0 to 3, 6 and 7 are read.
            Draw("STR",TFirma[0],"Verdana",10,1,0,0,0,5,5,0);
            Draw("STR",TFirma[1],"Verdana",10,1,0,0,0,5,9,0);
            Draw("STR",TFirma[2],"Verdana",10,0,0,0,0,5,13,0);
            Draw("STR",TFirma[3],"Verdana",10,0,0,0,0,5,17,0);

            Draw("STR","Analityka kont","Verdana",13,1,0,0,0,88,14,0);
            Draw("STR",nazwa_rm1,"Verdana",10,1,0,0,0,87,20,0);
            Draw("STR",nazwa_rm2,"Verdana",10,1,0,0,0,70,20,0);
            Draw("STR",TFirma[6],"Verdana",10,1,0,0,0,160,5,0);
            Draw("STR",TFirma[7],"Verdana",10,0,0,0,0,200,10,0);
            Draw("NRS","Strona + | Strona +/ *","Verdana",11,1,0,0,0,165,15,0);

            LineMove(1,20);
            // DruSel is called only after LineMove(1,20).
            if (selekcja) DruSel();
        }        
    }
}
