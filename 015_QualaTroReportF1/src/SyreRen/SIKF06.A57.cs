/*
 * Draws a report page header: company lines from TFirma, a title chosen by firm and flag, the
 * month and year, the criteria, a page-number field, then the selection once.
 */
using System.Runtime.CompilerServices;
namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF06 : QualaTro.Algor.ReportBase
    { 
        public void A57() {
			Draw(this, "STR",base.TFirma[0],"Verdana",10,1,0,0,0,5,5,0);    
			Draw(this, "STR",base.TFirma[1],"Verdana",10,1,0,0,0,5,9,0);    
			Draw(this, "STR",base.TFirma[2],"Verdana",10,0,0,0,0,5,13,0);    
			Draw(this, "STR",base.TFirma[3],"Verdana",10,0,0,0,0,5,17,0);
            // Both offsets are reset to zero, so the x positions below are the literal numbers,
            // e.g. 175 for TFirma[8].
            base.skraj1=0;
            base.skraj2=0;
            Draw(this, "STR", base.TFirma[8],"Verdana",10,1,0,0,0,175+base.skraj2,5,0);
            Draw(this, "STR", base.TFirma[7],"Verdana",10,0,0,0,0,215+base.skraj2,9,0);
            // Only REA with f12 equal to 1 gets the longer title, drawn at x 55, y 17 instead of
            // 85, 13.
            if (base.idfirm=="REA" && base.f12==1) {		 
				Draw(this, "STR","Unsettled transaction \\Zestawienie transakcji\\ ","Verdana",13,1,0,0,0,55+base.skraj1,17,0);
			}	else {
				Draw(this, "STR","Zestawienie transakcji","Verdana",13,1,0,0,0,85+base.skraj1,13,0);
			}
            Draw(this, "STR", MiesiacRok(base.mcKal,base.rokKal),"Verdana",11,1,0,0,0,100+base.skraj1,21,0);        
            Draw(this, "STR", Kryteria, "Verdana",11,1,0,0,0,50,26,0);
			Draw(this, "NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,175+base.skraj2,15,0);
			LineMove(1, 27);
            if (base.selekcja)
            {
                DruSel();
                // Clearing the flag after printing keeps later calls from printing the selection
                // again.
                base.selekcja = false;
            }			
        }   
    }
}
