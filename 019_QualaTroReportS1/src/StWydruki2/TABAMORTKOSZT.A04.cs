/*
 * Prints a closing block for group t1 and stops at once when t1 has no rows. It loads the "GRUPA"
 * data as tab, prints four lines through DruP, then removes the "G" data.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Report.S1.StWydruki2
{
public partial class TABAMORTKOSZT : ReportBase
{
public void  A04()
{
        if(TablCount(t1)<1)
        return;
        lp1 = 0;
        lp=0;
        tab=DTVTabl("G","GRUPA");
        DruP("p06" ,"","Razem grupa "+this.tab[29],"","","","","","","","","","","","","","");
        DruP("p03" ,"","Wartość inwent.",this.tab[7],this.tab[8],this.tab[9],"",this.tab[10],this.tab[5],"I",this.tab[16],"IV",this.tab[19],"VII",this.tab[22],"X",this.tab[25]);
        DruP("p03" ,"","Wartość umorzeń",this.tab[11],this.tab[12],this.tab[13],this.tab[14],this.tab[15],"","II",this.tab[17],"V",this.tab[20],"VIII",this.tab[23],"XI",this.tab[26]);
        DruP("p04" ,"","","","","","","","","III",this.tab[18],"VI",this.tab[21],"IX",this.tab[24],"XII",this.tab[27]);
        // Runs only after all four DruP calls have read tab.
        DTVRemove("G");
    }          
}
}
