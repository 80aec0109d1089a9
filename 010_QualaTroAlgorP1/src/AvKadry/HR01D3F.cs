/*
 * Fills an equipment-kind combo and vetoes row changes in a grid tied to a master employee record,
 * using the inherited T, DN and result. A01 lists kinds assigned to the master's position, or
 * flagged for all positions. A04, A06 and A11 set result to false for add, edit and delete when
 * the master has a contract end date; A11 also refuses rows with id_mg_velsavik_pozycje filled.
 */
using System;
using QualaTro.Algor;




namespace QualaTro.Algor.P1.AvKadry
{
    public class HR01D3F : AlgorBase
    {


















        











   ////////////////// komunikat magazyn

        
        public void A01()
        {
            T = ReadFieldMaster("nazwa");
            
            // An empty name becomes an empty string, so the filter compares against '' rather than
            // a null value.
            if (IsEmpty(T[0]))
            T[0] = "";
            // The position is matched as "name (code)", and single quotes are doubled so the name
            // cannot break the SQL literal.
            GridSetComboSelect("rodzaj", ("\r\n            \t\tSELECT\r\n            \t\t\tdistinct r.rodzaj as v,r.rodzaj as k\r\n            \t\tFROM ka_wyposazenie_rodzaj  r\r\n            \t\tLEFT JOIN ka_wyposazenie_przydzial p ON r.id=p.id_ka_wyposazenie_rodzaj\r\n            \t\tLEFT JOIN ka_stanowiska s ON s.id=p.id_ka_stanowiska\r\n            \t\tWHERE s.nazwa||' ('||s.kod||')'='"+Convert.ToString(T[0]).Replace("'", "''")+"' OR r.wszystkie_stanowiska\r\n            \t\tORDER BY k"));
        }
        
        public void A04()
        {
            DN = ReadFieldMaster("id", "d_end_umowy");
            
            // The master id must be present too, so an unsaved master without an id is not
            // blocked.
            if (!IsEmpty(DN[0]))
            {
            if (!IsEmpty(DN[1]))
            {
            ShowM("Pracownik zwolniony - nie można dodawać pozycji","Magazyn" );
           result = false;
            }
            }
        }
        
        public void A06()
        {
            DN = ReadFieldMaster("id", "d_end_umowy");
            
            if (!IsEmpty(DN[0]))
            {
            if (!IsEmpty(DN[1]))
            {
            ShowM("Pracownik zwolniony - nie można poprawiać pozycji","Magazyn" );
           result = false;
            }
            }
        }
        
        public void A11()
        {
            DN = ReadFieldMaster("id", "d_end_umowy");
            
            if (!IsEmpty(DN[0]))
            {
            if (!IsEmpty(DN[1]))
            {
            ShowM("Pracownik zwolniony - nie można kasować pozycji","Magazyn" );
           result = false;
            }
            }
            
            
            // Runs even after the contract check has vetoed, so both messages can be shown.
            T = ReadField("id_mg_velsavik_pozycje");
            
            if (!IsEmpty(T[0])){
            ShowM("Nie można kasować rekordu !!!","Magazyn");
            result = false;
            }
            
        }
    
  }  
}
