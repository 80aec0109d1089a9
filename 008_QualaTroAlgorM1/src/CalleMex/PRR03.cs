using System.Collections.Generic;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
public class PRR03: AlgorBase
{
  public void A04(){
      dynamic rok = GetToolStripValue("PRR03","PRR03_rok_kal");
      // A value of "." means no year is chosen, so adding is blocked.
      if (rok == "."){
          ShowM("Przed dodaniem nowej listy produkcyjnej wybierz najpierw właściwy rok", "Komunikat", 0, 2);
          result = false;

      }  // End If

	

  }  //end A04

  public void A06(){
      // Status codes: -1 cancelled, 1 sent to production, 3 finished; each blocks editing.
      T =  ReadField2("status");
      // Checks are independent ifs, each setting result false.
      if (T[0]==-1){
          ShowM("List anulowanych nie można poprawiać", "Paczki", 0, 2);
          result = false;

      }   
      if (T[0]==1){
          ShowM("List przesłanych na produkcję nie można poprawiać", "Paczki", 0, 2);
          result = false;

      }   
      if (T[0]==3){
          ShowM("List zakończonych nie można poprawiać", "Paczki", 0, 2);
          result = false;

      }   

	

  }  //end A06

  public void A16(){
      // Runs PRR03POZP only when that is the spec panel.
      if (SpecPanelName=="PRR03POZP"){
          RunAlgor("PRR03POZP", 1);

      }  //end If

	

  }  //end A16

}  //end class PRR03 

}  //end namespace
