/*
 * Prints a cash document's closing section: line counts for LineMin and LineMinAdd, the "SUM"
 * table, two amounts from its "RAZEM" row spelled out in words, then a signature block with dotted
 * lines. Whether Rap[3] starts with "KP" decides the line counts, spacing and captions.
 */
using System.Windows.Forms;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR2A : QualaTro.Algor.ReportBase 
    {               
        public void A20()
        {
            // ab is incremented on every call, in both branches.
            ab+=1;
            kropki="......................";  
            // Only the first two characters of Rap[3] are compared, and any other value takes the
            // else layout.
            if( Substring(Rap[3],0,2)=="KP" )
            {
                LineMin(3 , "n02" );
                LineMinAdd(1 , "n03" );
                LineMinAdd(2 , "n01" );
                LineMinAdd(1 , "p04" );
                tm=this.Tabl(-1,-1,1,-1,-1,-1,8,5,-1);
                DTVDru("SUM","p04","tm");
                LineMove(1 , "n01" );
                // Column 8 is spelled out with Rap[5] and "/100", while column 5 below goes to
                // Slownie for the złoty line.
                cnum=DTVRead("SUM","RAZEM",8); 
                DruY("n01","Słownie $$:",SlownieW(ToDecimal(cnum),Rap[5],"/100"));
                cnum=DTVRead("SUM","RAZEM",5);  
                DruY("n01","Słownie zł:",Slownie(ToDecimal(cnum)));
                DruP("n02");
                DruP("n02","Wystawił","Sprawdził","Zatwierdził","       Kwotę powyższą otrzymałem","");
                DruP("n02");
                DruP("n03",((string)(kropki)),((string)(kropki)),((string)(kropki)),((string)(kropki)),"");  
            }
            else
            {                  
               LineMin(4 , "n02" );
               LineMinAdd(2 , "n03" );
               LineMinAdd(2 , "n01" );
               LineMinAdd(1 , "p04" );
               tm=Tabl(-1,-1,1,-1,-1,-1,8,5,-1);
               DTVDru("SUM","p04","tm");
               LineMove(1 , "n01" );
               cnum=DTVRead("SUM","RAZEM",8);    
               DruY("n01","Słownie $$:",SlownieW(ToDecimal(cnum),Rap[5],"/100"));
               cnum=DTVRead("SUM","RAZEM",5);     
               DruY("n01","Słownie zł:",Slownie(ToDecimal(cnum)));
               LineMove(1 , "n02" );
               DruP("n02","Wystawił","Sprawdził","Zatwierdził","    Kwotę powyższą","");
               LineMove(1 , "n02" );
               // This layout fills a fifth column, so the dotted row below has five cells instead
               // of four.
               DruP("n03"," "," ","","wypłaciłem ","otrzymałem");
               LineMove(1 , "n02" );
               DruP("n03",((string)(kropki)),((string)(kropki)),((string)(kropki)),((string)(kropki)),((string)(kropki)));
            }
        }
    }
}
