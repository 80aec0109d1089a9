/*
 * Prints the NADRUK text records selected by abcNADRUK twice, filling the person, phone, account
 * and date placeholders in each line before printing it, and uses druk1 to flag whether that
 * printing finished.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Data.OleDb;
using System.Windows.Forms;

using QualaTro.Algor;
using QualaTro.Report.F1;
using QualaTro.Report.F1.FiWezwanieEuro;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
  public partial class BFR05DRU0W : ReportBase
  {

  public void A71()
   {
     this.druk1=false; // ostatnia wersja rozpoczęta druk na zakończenie (sygnał)  
     // If this count is zero, nothing is printed and druk1 stays false.
     this.ilREK=DTVCount("NADRUK", 2, "==", this.abcNADRUK);

     //-------------------------------------
     if (this.ilREK>0)
     {
       // Each pass calls AutoMin(k) first, then prints the full record set.
       for(int k=0;k<2;k++)
        {
          this.AutoMin(k);
          int j=1;

          // The body runs before the exit test, so the ilREK>0 guard is required; with ilREK=3,
          // records 1, 2 and 3 print and j=4 exits.
          while(true) 
          {
            this.keyVn=DTVReadKeyV("NADRUK", j, 2, "==", this.abcNADRUK);
            this.tekst=DTVRead("NADRUK", this.keyVn, 3);

            this.tekst=Replace(this.tekst , "<<osoba>>", this.Osoba[0]);
            this.tekst=Replace(this.tekst , "<<osoba_tel>>", this.Osoba[1]);
            this.tekst=Replace(this.tekst , "<<kontob>>", this.kontob);
            this.tekst=Replace(this.tekst , "<<data>>", ToString(Format(this.dzien, "dd.MM.yyyy"))); 
            this.bold=DTVRead("NADRUK", this.keyVn, 4);


            // Column 4 picks the style: 0 prints with n01, any other value with n02.
            if (this.bold==0)
                DruP("n01", this.tekst);
            else
                DruP("n02", this.tekst);

  
            j++;
            if(j>this.ilREK) break;
          }
       }
       this.druk1=true; // ostatnia wersja zakończyła druk na zakończenie (sygnał)
     }

    //-------------------------------------
    return;
   }


  //=================================================================================


  }
}
