/*
 * Lets the operator pick a material, first by scanning a barcode, then by confirming in a combo
 * box, and refuses records whose perso_godz_min_do is already filled.
 */
using System;

using QualaTro.Algor;




namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO14PP : AlgorBase
    {

        public void A00()
        {
        
            T = ReadFieldMaster("id_projekt","id_ka_perso","perso_godz_min_do");
        
            // T[2] is perso_godz_min_do, the third field requested.
            if (!IsEmpty(T[2])) {
                ShowM("Ten zapis jest już zakończony - pobór materiału już niemożliwy!");
                return;
            };

            _kod = MyInputBox("TextBox", "Zczytaj kod kreskowy materiału", "", "");
            if(_kod == "Cancel") return;

            if(IsEmpty(_kod)) {

                sel_com = @"
            		  SELECT id as v, indek||' '||coalesce(nazwa,'') as k FROM mg_slin
            		";
            } else {
            
               // This text is spliced into SQL, so single quotes are doubled (O'K becomes O''K).
               sel_com = @"
            		  	SELECT s.id as v, s.indek||' '||coalesce(s.nazwa,'') as k
            		  	FROM mg_slin s
            			JOIN mg_kody_kreskowe k ON s.id = k.id_mg_slin
            			WHERE k.kod_kreskowy = '" + ToString(_kod).Replace("'", "''") + @"'
            		";

               // The parameterized query fetches only the first matching mg_slin id.
               sel = @"
            		  	SELECT s.id
            		  	FROM mg_slin s
            			JOIN mg_kody_kreskowe k ON s.id = k.id_mg_slin
            			WHERE k.kod_kreskowy = :_kod::text limit 1
            		"; 

			   SqlSetCommand(sel);
			   SqlAddParameter(":_kod", _kod);
			   SqlOpenQuery();
			   // KOM[0] becomes the combo box's preselected value.
			   KOM = ReadSelect();
			
			};
			   
            dynamic wybor = MyInputBox("ComboBox", "Wybierz materiał", KOM[0], sel_com);

			// Cancel and an empty choice both end without further action.
			if( wybor == "Cancel" || IsEmpty(wybor)) return;			

        }
        
    }
}
