/*
 * Prints one account block: the p01 section, then, when the trimmed konto_new is not three
 * characters long, each row stored under "R" plus its prefix, with a header from the first row and
 * amount lines per row.
 */
namespace QualaTro.Report.F1.KsZlAnalityka{
public partial class ANALITKONTZL : Algor.ReportBase{
public void A02()
{
 konto_str="";
 nazwa_str="";
 // A "490" prefix makes p01 printing follow druk_490; any other prefix always prints it.
 drukuj_490=(Substring(t1[0],0,p32)=="490") ? druk_490 : true;
 FormatDruk("p01",drukuj_490);
 if (Length(Trim(konto_new))!=3)
 {
  keyT="R"+Substring(konto_new,0,p32);
  // When r is zero the loop body never runs and nothing beyond p01 prints.
  r=DTVCount(keyT);
  for(int i=1; i<=r; i++)
  {
   keyV=DTVReadKeyV(keyT,i);
   t=DTVTabl(keyT,keyV);
   if (i==1) 
   {
   konto_str="";
   nazwa_str="";
   DruP("p12","","","","","","","",
              "","","","","","","","P",t[5],t[6]);
   LineMove(-1,"p02"); 
   DruY("e12",
   t[2],
   "","","","",
   t[3],
   "","","","","",
   "","","","","",
   ""
   );
   konto_str=t[2];
   nazwa_str=t[3];
   }
   if (t[7]!=0M || t[8]!=0M)
   {
    // The marker is empty when mca equals mcb, otherwise t[4] wrapped in three asterisks on each
    // side.
    rm_kal=(mca==mcb) ? "" : "***"+t[4]+"***";
   DruP("p13","","",rm_kal,"",
              "","","","",
              "","","","","",
              "","B",t[7],t[8]); 
   DruP("p13","","","","","","","",
              "","","","","","","","N",t[9],t[10]); 
   }
   // The totals line prints only after the last row, and only when t[9] or t[10] is
   // nonzero.
   if (i==r && (t[9]!=0M || t[10]!=0M))
   {                    
   DruP("p13","","","","","","","",
              "","","","","","","","*",t[11],t[12]); 
   }  
  }
 }
 // Both fields end empty whether or not any rows printed.
 konto_str="";
 nazwa_str="";
}
}
}
