 /*
  * Guards actions on the kr_wysylki_powrot returns grid by setting result to false. Adding needs a
  * year chosen first, and confirmed rows (status 1) cannot be deleted. Editing a confirmed row is
  * refused, though its transport amount can still be changed through a prompt.
  */
 using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.CalleMex
{
public class PRR08 : AlgorBase
{
     public void A04()			
     {
       // A "." in the year field counts as no year chosen, so adding is stopped.
       if(GetToolStripValue("PRR08","PRR08_rok_kal") == ".") 
          { 
         ShowM("Przed dodaniem nowego powrotu z ocynkowni wybierz najpierw właściwy rok","Komunikat",0);
         result = false;
        }       
     }
     public void A06()			
     {
        ST    = ReadField("status","id");
        panel = PanelName();                
        // An empty status counts as 0, so the row stays editable.
        if (IsEmpty(ST[0])) ST[0] = 0;
        if ( ST[0] == 1 )
           { k =ShowM("Pozycja już zatwierdzona - można poprawiać tylko kwotę za transport \n Czy chcesz zmienić kwotę za transport ?","Kraty",4);
             if ( k == 6 ) 
              { 
                 p = 0;
                 p =MyInputBox("Currency","Wprowadź kwotę za transport");              

                 // Cancelling the prompt or leaving it blank returns before the update, with result
                 // set to false, so the confirmed row is left unchanged and not opened for editing.
                 if((p == "Cancel") || IsEmpty(p) ) { result = false; return; }
                p = ToDecimal(p);
                 
                 SqlSetCommand(" UPDATE kraty.kr_wysylki_powrot SET k_transport=:_kwota WHERE id=:_id ",0); 
                 SqlAddParameter("_kwota",p); 
                 // ST[1] is the id read with the status, so only this row is updated.
                 SqlAddParameter("_id",ST[1]); 
                 SqlOpenDml();
                 GridRefresh("PRR08",ST[1]);                 
              }
            // Even after a transport update, the full edit of a confirmed row stays blocked.
            result = false;
           }  
     }
     
     public void A11()			
     {
        ST = ReadField2("status");
        if (ST[0] == 1)
        {
           ShowM("Pozycja już zatwierdzona - nie można kasować","Kraty",0);
           result = false;
        }
     }

}
}
