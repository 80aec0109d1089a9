/*
 * Asks for confirmation, reads an optional PESEL and declaration number through input boxes, then
 * runs PIT11XML9 with waliduj set and save cleared, and refreshes grid PA09A. Nothing runs when
 * RecCount gives zero or less, when the first message returns anything but 6, or when a prompt
 * returns "Cancel".
 */
using System.Data.SqlTypes;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.PlPit112010
{
        public class WALIDPIT11 : AlgorBase
        {
            public void A00()
            {
                il =RecCount();
                if (il >0)
                {
                    k = ShowM("Czy chcesz testować - walidować deklaracje PIT-11 ?","Płace",4,1); 
                    if(k !=6){
                        return;
                    }
                    pesel = ""; 
                    pesel = MyInputBox("TextBox","Wprowadź nr pesel \n^11111111111|^22222222222|^33333333333 lub puste ", pesel, "");
                    // An empty PESEL is passed on, so the run covers all declarations as the prompt
                    // offers.
                    if (pesel ==  "Cancel")
                    {
                      return;
                    }
                    korekta = ""; 
                    korekta = MyInputBox("TextBox","Wprowadź numer deklaracji \n(0-zwykła, 1-korekta) lub puste ", korekta, "");
                    if (korekta ==  "Cancel")
                    {
                      return;
                    }
                    // A blank declaration number becomes "0", the first option the prompt lists.
                    if (korekta ==  "")
                    {
                         korekta = "0";
                    }
                     // The fields are set before RunAlgor, so they already hold these values when
                     // PIT11XML9 starts.
                     waliduj = true;  save = false;    RunAlgor("PIT11XML9", 0); GridRefresh("PA09A");
                     ShowM("Walidacja deklaracji jest zakończona.","Płace",0,0);
                }

            }

        }

}
