/*
 * Checks a change of the id_projekt field: A01 keeps the value before editing, and A02, run
 * afterwards, looks the project up only when the value has changed. If the project has status 100
 * and a non-empty check result, the old value is restored and result becomes false; otherwise a
 * non-empty check result only shows a warning.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{ public class MR06_id_projekt : AlgorBase
{ public void A01()  {
    // TT1 is the value A02 compares against and restores, so A01 must run first.
    TT1 = ReadField("id_projekt");  }
  public void A02()  
 {  TT2 = ReadField("id_projekt");
    // Only index 0 is compared, so an unchanged selection skips the query.
    if(!Equals(TT1[0],TT2[0]))
     {  s1 = @" select rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2,
                               coalesce(status,0),
            				   p.zlepr,
                               p.id_kontr_perso,
            				   mg.valid_insert2(:_id_projekt::bigint)
            			from produkcja.projekt p
            			left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr 
                        where p.id=:_id_projekt";
        SqlSetCommand(s1) ;
        SqlAddParameterT<long>("_id_projekt",TT2[0]); 
        SqlOpenQuery();
        // Columns by index: 0 formatted project number, 1 status (null read as 0), 2 zlepr,
        // 3 id_kontr_perso, 4 valid_insert2 result.
        TInd = ReadSelect();
        // When the query returns no row, nothing is shown and the field keeps the new value.
        if(IsSelect) 
         { if(TInd[1]==100 && TInd[4]!="")
            {  ShowM("Projekt "+TInd[0]+" jest zamknięty.\n"+" Nie można wydawać "+
                     "na zamknięty projekt","Komunikat",0,2);  SaveField("id_projekt",TT1[0]);   result=false ;  }
           else 
            { if(! IsEmpty(TInd[4]) )
               { ShowM("UWAGA !!! \n Projekt "+TInd[0]+" jest już wykonany z datą wykonania "+
                       TInd[5],"Komunikat",0,2);  SaveField("id_projekt",TT2[0]);                 }  }  }   }  }  }  //class
 } //namespace
