/*
 * Draws one page of a severance payment request: a header from t[3], the employee name from t[1]
 * and t[2], fixed body text, a legal basis line and a signature block, placed at absolute
 * coordinates with p as the running vertical position.
 */
namespace QualaTro.Report.H1.HrOdprawy
{
    using QualaTro.Algor;

    public partial class ODRENTOWA : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Calls NowaStrona only when lp is positive; otherwise drawing continues on the current
        /// page.
        /// </summary>
        public void A01()
        { 
			 
 			// Bold words go at p-1 over dotted placeholders on the same row, and x is reset to 5
 			// or 20 plus xDraw between Draw calls, so later words are offset from that value.
 			if ( lp > 0 ) { NowaStrona(); } Draw("STR",t[3], "Verdana", 9, 1, 0, 0, 0, 5, 29, 0); p=55; Draw("STR","       Dział Kadr zwraca się z prośbą o wypłacenie odprawy", "Courier New", 10, 0, 0, 0, 0, 5, p, 0); x=5+xDraw; Draw("STR","............. pracownikowi","Courier New",10,0,0,0,0,x+2,p,0); Draw("STR","rentowej","Courier New",10,1,0,0,0,x+6,p-1,0); p=p+5; Draw("STR","Panu(i)","Courier New",10,0,0,0,0,5,p,0); x=5+xDraw; Draw("STR",t[1] +" "+t[2],"Courier New",10,1,0,0,0,x+4,p-1,0); Draw("STR",".................................... w wysokości","Courier New",10,0,0,0,0,x+2,p,0); x=20+xDraw; Draw("STR",".................. wynagrodzenia","Courier New",10,0,0,0,0,x+2,p,0); Draw("STR","jednomiesięcznego","Courier New",10,1,0,0,0,x+4,p-1,0); p=p+5; Draw("STR","w związku z przejściem na emeryturę.","Courier New",10,0,0,0,0,5,p,0); p=p+10; Draw("STR","Podstawa prawna:","Courier New",10,4,0,0,0,5,p,0); p=p+5; Draw("STR","Art. 92' § 1 Kodeksu Pracy.","Courier New",10,0,0,0,0,5,p,0); p=p+30; Draw("STR","............................","Courier New",10,0,0,0,0,130,p,0); p=p+5;Draw("STR","podpis pracodawcy lub","Courier New",9,2,0,0,0,140,p,0); p=p+4; Draw("STR","osoby upoważnionej","Courier New",9,2,0,0,0,142,p,0); 
        }
    }
}
