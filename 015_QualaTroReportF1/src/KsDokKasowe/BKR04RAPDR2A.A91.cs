/*
 * Prints the header of a cash-document report: company lines with the date, a page-number field, a
 * counterparty block, the report and document title, and a column-header row. The first KoPe entry
 * picks the counterparty layout, and the document type in Rap[3] picks the receipt or payout
 * wording and column labels. The method stores into fields d and zp, which the rest of the partial
 * class can read.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
  public partial class BKR04RAPDR2A : ReportBase
  {
    public void A91()
    {      
      d = Data();
      DruP("m01", TFirma[0], "", TFirma[8] + " " + d);
      DruP("m01", TFirma[1]);
      DruP("m01", TFirma[2]);
      DruP("m01", TFirma[3]);
      DruP("m01");
      DruP("m01");
      Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 167, 17, 0);
      // zp is kept in a field as well as used below; a KoPe value other than K, P or Z prints no
      // counterparty lines.
      zp = KoPe[0] == "P" || KoPe[0] == "Z";
      if (KoPe[0] == "K")
      {
        DruP("m02", "", Kontr[0]);
        DruP("m02", "", Kontr[1]);
        DruP("m02", "", Kontr[3] + " " + Kontr[4]);
        DruP("m02", "", Kontr[5]);
        DruP("m02", "", "Nr: " + Kontr[6]);
      }
      else if (zp){
        DruP("m02", "", Kontr[0] + " " + Kontr[1]);
        DruP("m02", "", Kontr[2]);
        DruP("m02", "", Kontr[4]); 
        DruP("m02", "", "Nr: " + Kontr[5]); 
      }

      DruP("m03", "", Rap[0] + " K-R nr: " + Rap[1] + "/" + Rap[2] + "     >>" + Rap[5] + "<<");                                                                                          
      LineMove(1, 3);                                                                             
      // Only a type starting with "KP" gets the receipt layout with "Wn kasa" columns; every other
      // value takes the payout layout.
      if (Substring(Rap[3], 0, 2) == "KP")                                                                                                      
      { 
        DruP("m04", "", "Dowód wpłaty " + Rap[3] + " nr: " + Rap[4] + " z dnia " + Format(Rap[6], "dd.MM.yyyy") + " r.");            
        DruP("m04", "", "");
        DruP("p01",  "Poz", "Nr dowodu", "Opis", "T", "Kurs", "D. kurs.", "Wn kasa $$","Wn kasa zł", "Ma konto");                           
        LineMove(-1,"p01");                                                                               
        DruP("p02");                                                                                      
      }
      else 
      {
        DruP("m04", "", "Dowód wypłaty " + Rap[3] + "  nr: " + Rap[4] + " z dnia " + Format(Rap[6], "dd.MM.yyyy") + " r.");                                                   
        DruP("m04");
        DruP("p01","Poz", "Nr dowodu", "Opis", "T", "Kurs", "D. kursu", "Ma kasa $$","Ma kasa zł","Wn konto");                    
        LineMove(-1,"p01");                                                                              
        DruP("p02");                                                         
      }
    }
  }
}
