/*
 * Sets up and prints the header of a termination report: A00 defaults the print date, runs step 90
 * and header 91, then sorts by tables 9 and 130; A91 picks the header variant and draws a centred
 * title.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
// ====================================================================
    
public partial class ROZART34  : ReportBase
{
// ====================================================================  
 public void A91() // Wypowiedzenia :: ROZART
{ 
    // An unset stamp flag becomes true, which selects header variant 0 instead of 1.
    if (IsEmpty(pieczec)) pieczec = true; 
    raport_wydruk  = datap ;
   
    if ( pieczec )   RunAlgor("NAGLOWEKKADR", 0);
    else  RunAlgor("NAGLOWEKKADR", 1); 
    
    if (IsEmpty(tytul))  tytul = true;
    if (tytul)
    {
    opis = "Rozwiązanie umowy o pracę za wypowiedzeniem";
    // Centres the title on x = 105; a title 60 wide gives x = 105 - 30 = 75.
    x = 105d - ToInt(LengthText(opis,"Verdana",12,1)/2d);
    Draw("STR",opis,"Verdana",12,1,0,0,0,x,35,0);
    }
    LineMove(1 ,35);

}// ====================================================================
public void A00() // Wypowiedzenia :: ROZART
{ 
    // When no print date is set, today's date is used; A91 copies it into raport_wydruk.
    if (IsEmpty(datap)) datap = DataNowD();
    lp = 0;
    RunAlgor(raportShort,90);
    Header(raportShort,91);
    TOrder  =  Tabl(9);    
    TKumul  =  Tabl(130);
    SqlSorti("t", TOrder, TKumul);
}// ====================================================================
}
}
