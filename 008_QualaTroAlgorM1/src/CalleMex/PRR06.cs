/*
 * Event hooks for the PRR06 grid that veto or limit user actions by setting result to false, based
 * on the toolbar year and the current row's status. A04 guards adding rows. A06 handles editing:
 * it offers a direct amount update for status 11 or 21 and locks listed columns for status 1. A11
 * refuses deletion for status 1 or 2. Fields such as ST, p, k and result are not declared here and
 * so are inherited from AlgorBase.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.Common;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06: AlgorBase
    {

        public void A04(){			// AddRow
            
				// When the toolbar year field holds ".", the add is refused with a message.
				if (GetToolStripValue("PRR06", "PRR06_rok_kal") == "."){
				ShowM("Przed dodaniem nowej wysyłki do ocynkowni wybierz najpierw właściwy rok", "Komunikat", 0, 2);
				result = false;

			}
        }

         public void A06(){
            
			ST = ReadField( "status", "id" );
				panel = PanelName();
				// ST[0] is the status and ST[1] the row id, in the order passed to ReadField.
				if (ST[0] == 11){
                    		k = ShowM("Pozycja już wysłana - można poprawiać tylko kwotę cynkowania i kwotę za transport \n Czy chcesz zmienić kwotę cynkowania?", "Kraty", 4, 2);
                    		
						// 6 matches DialogResult.Yes; any other answer skips the update.
						if (k == 6) 
						    {
                        
							p = 0;
                        	p = MyInputBox("Currency", "Wprowadź kwotę za transport", "", ".");
                         // Cancel or an empty entry vetoes the default edit action and returns
                         // without updating the amount.
                         if ( p=="Cancel" || IsEmpty(p)) {
                         	result = false;
                         	return;
                         }
                          p = ToDecimal(p);
	                
	                    
		                    // Writes the entered amount to k_cynkowania for this id, then
		                    // refreshes the grid at that row.
		                    SqlSetCommand(" UPDATE kraty.kr_wysylki SET k_cynkowania=:_kwota WHERE id=:_id ", 0);
						SqlAddParameter("_kwota", p);
						SqlAddParameter("_id", ST[ 1]);
						SqlOpenDml();
						GridRefresh("PRR06", ST[1]);
                    }
						// Set whether or not the user agreed, so the normal edit never proceeds
						// for this status.
						result = false;
				}
					    
				if (ST[0] == 21){
                    k = ShowM("Pozycja już wysłana - można poprawiać tylko kwotę cynkowania\n Czy chcesz zmienić kwotę cynkowania?", "Kraty", 4, 2);

					if (k == 6) 
					    {
                        p = 0;
						p = MyInputBox("Currency", "Wprowadź kwotę za transport", "", ".");
                         if ( p=="Cancel" || IsEmpty(p)) {
                         	result = false;
                         	return;
                         }
                          p = ToDecimal(p);
	                
	                    
		                    SqlSetCommand(" UPDATE kraty.kr_wysylki SET k_cynkowania=:_kwota WHERE id=:_id ", 0);
						SqlAddParameter("_kwota", p);
						SqlAddParameter("_id", ST[ 1]);
						SqlOpenDml();
						GridRefresh("PRR06", ST[1]);
                    }
						result = false;
				}
					    
				// The else belongs to this test only, so statuses 11 and 21 also reach the restore
				// branch after their dialogs.
				if (ST[0] == 1){
					SqlSetCommand(" SELECT display FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola=:_panel ", 0);
						SqlAddParameterT<string>("_panel", panel);
						SqlOpenQuery();
						TBloka = ReadSelect( 0);
						if (IsSelect){
						// The display value is a comma list of column names; dollar signs are
						// removed before splitting, so "$a,$b" gives a and b.
						TBloka[0] = Replace(TBloka[0], "$", "");
						TColumn = SplitToTabl(TBloka[0], ",");

						ReadOnlyColumnPanel(panel, true, "TColumn");
						EnableColumnPanel(panel, false, "TColumn");
						return;
					}
				}else{
					// Status 1 with no matching spec row neither locks columns nor restores
					// settings.
					RestoreParameterA(panel, "", "Enabled");
					RestoreParameterA(panel, "", "Readonly");
				}	
		    	
        }

        public void A11(){
            
			ST = ReadField2( "status" );
				if (ST[0] == 1){
					ShowM("Pozycja już wysłana do cynkowania - nie można kasować", "Kraty", 0, 2);
					result = false;
				}if (ST[0] == 2){
						ShowM("Pozycja powróciła z cynkowania - nie można kasować", "Kraty", 0, 2);
						result = false;
					}
					
			
        }
    }
}
