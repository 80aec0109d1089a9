/*
 * Prints the NADRUK text lines whose column 2 equals abcNADRUK in two passes, with AutoMin(0) and
 * then AutoMin(1) called before each pass. Placeholders in each line are filled in before it is
 * printed.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaEuro
{
    public partial class SALDAPOTWWAL : ReportBase
    {

         public void A71()
       {
druk1=false;
       // Rows are read from index 1. If no row matches, nothing is printed and druk1 stays false.
       ilREK=DTVCount("NADRUK",2,"==",abcNADRUK);
       if(ilREK>0){
              
                  for (var i = 0; i < 2; i++)
                   {
                         AutoMin(i);
                        for(var j=1; j<=ilREK; j++){
                        keyVn=DTVReadKeyV("NADRUK",j,2,"==",abcNADRUK);
                        tekst=DTVRead("NADRUK",keyVn,3);
                        tekst=Replace(tekst,"<<osoba>>",Osoba[0]);
                       tekst=Replace(tekst,"<<osoba_tel>>",Osoba[1]);
                        tekst=Replace(tekst,"<<kontob>>",kontob);
                        
                        // d_raportu takes priority. dzien is used only when d_raportu is empty.
                        if (!IsEmpty(d_raportu))
                           tekst = Replace(tekst, "<<data>>", ToString(Format(d_raportu, "dd.MM.yyyy")));
                       else
                           tekst = Replace(tekst, "<<data>>", ToString(Format(dzien, "dd.MM.yyyy")));
                       
                        bold=DTVRead("NADRUK",keyVn,4);

                       // Column 4 selects the style: zero prints with n01, and any other value
                       // prints with n02.
                       if(bold==0){
                    	this.DruP("n01",tekst);
                       }else{
                       this.DruP("n02",tekst);
                    	}
                        }
                     }
                    druk1=true;
                  }
               }
    }
}
