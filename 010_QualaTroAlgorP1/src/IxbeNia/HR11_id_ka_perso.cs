/*
 * Validates and fills the employee field of HR11 records. A02 rejects choosing an employee on a
 * new record when the query below returns a message. A03 copies the chosen employee's name and the
 * base days and hours from their latest contract into the record.
 */
using System.Windows.Forms;

// Pracownik zmiana

namespace QualaTro.Algor.P1.IxbeNia
{		
  public class HR11_id_ka_perso:AlgorBase
  {
		public void A02() 
    {
      r = IsNewRecord();
      
      if (r) 
      {     
        okres = GetToolStripValue("HR11", "HR11_okresy_zatr");
        
        T = ReadField(new string[] {"id_ka_perso"});
        
        if (!IsEmpty(T[0]))
        {
          // The query returns a message text when prac is 'A' or when the trimmed period does not
          // match 'wszystko'. Otherwise it returns an empty string, which lets the choice stand.
          SqlSetCommand(" SELECT case when prac='A' then 'Zmień najpierw status pracownika na [Aktywny]' when trim(:okres)!~'wszystko'  then 'Przed dodaniem zmień combo na wartość [Wszystkie okresy]'  else '' end "+
" FROM ka_perso WHERE id = :id_u "
 );
          
          SqlAddParameterT<long>("id_u",T[0]);
          
          SqlAddParameterT<string>("okres",okres);
          
          SqlOpenQuery();
          
          VAL = ReadSelect();
          
          // With a message, the chosen employee is cleared and result is set to false.
          if (VAL[0]!="")
          {
            ShowM(VAL[0], "Komunikat", 0, 2);
            
            SaveField("id_ka_perso", NULL);
            
            result = false;
          }
        }
      }
    }


		public void A03() 
    {
      T = ReadField(new string[] {"id_ka_perso"});
      
      SqlSetCommand(" SELECT imie, nazwisko FROM ka_perso WHERE id = :id_u "
 );
      
      SqlAddParameterT<long>("id_u",T[0]);
      
      SqlOpenQuery();
      
      TId = ReadSelect();
      
      // Only the contract with the latest d_start is read.
      SqlSetCommand(" SELECT dni_podst_u, godz_podst_u FROM ka_umowy WHERE id_ka_perso = :id_u ORDER BY d_start DESC LIMIT 1 "
 );
      
      SqlAddParameterT<long>("id_u",T[0]);
      
      SqlOpenQuery();
      
      object[] umowa = ReadSelect();
      
      // With no contract found, only the name fields are written, so dni_podst_u and godz_podst_u
      // keep their earlier values.
      if (IsSelect)
      {
        SaveField("imie",TId[0],"nazwisko",TId[1],"dni_podst_u",umowa[0],"godz_podst_u",umowa[1]);
        
        return;
      }
      
      SaveField("imie",TId[0],"nazwisko",TId[1]);
    }


    public HR11_id_ka_perso()
    {
    }		
  }
}
