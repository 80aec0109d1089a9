/*
 * Record handlers on AlgorBase: several only call CheckRTF, others refuse edits or deletion when
 * id_mg_sprzedaz is set by showing a message and setting result to false, and A10 runs kraty
 * database functions.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex 
{
public class PRR01P : AlgorBase
{


public void A00()
{
     CheckRTF();


}





public void A01()
{
     CheckRTF();


}




public void A03()
{
     CheckRTF();


}




public void A09()
{
     r = IsNew();
     T = ReadField("tabela","id_mg_sprzedaz");
     TOld = ReadFieldOld("tabela");
     // Only existing records with id_mg_sprzedaz set are checked, and changing tabela away from
     // its stored value is refused.
     if ( !r )
     {
       if (!IsEmpty(T[1]))
       {
             if (!Equals(T[0], TOld[0]))  
             {
                 ShowM("Dla pisma z fakturą nie można poprawiać tabeli.\n Najpierw wykasuj fakturę.\n W celu wycofania zmian naciśnij klawisz F10.", "Komunikat", 0,2);
                 result = false;
             }
       }
     }

}

public void A10()
{
     CheckRTF();
     T =      ReadField("id","tabela","id_kro_zlec","rodzaj");
     T1 =     ReadFieldMaster("nr_zlec","nr_podzlec");
     SqlSetCommand(" SELECT count(*) FROM kraty.kro_zlec_ofer_t WHERE id_kro_zlec_ofer = :_idd ",0);
     SqlAddParameter("_idd",T[0]);
     SqlOpenQuery(0);
     // A zero count means this id has no kro_zlec_ofer_t rows, so kraty.utworztabele_oz is called
     // with type 'O' and then the combo and grid are reloaded.
     if (ReadSelect(0)[0] == 0)
     {
        SqlSetCommand(" SELECT kraty.utworztabele_oz( :_id::bigint,'O'::text,:_tabela::int2,:_rodzaj::text ) ",0);
        SqlAddParameter("_id",T[0]);
        // Sent as short to match the ::int2 cast.
        SqlAddParameterT<short>("_tabela",T[1]);
        SqlAddParameterT<string>("_rodzaj",T[3]);
        SqlOpenDml();
        GridSetComboSelectMyForm("PRR01OFERT", "id_mg_slin");
        ReloadComboData("PRR01OFERT_id_mg_slin");
        GridRefreshMyForm("PRR01OFERT");
     }
  	// An empty rodzaj becomes "" so the comparison with "P" is made on a string.
  	if ( IsEmpty(T[3]) ) T[3] = "";
	if (T[3] == "P" && IsEmpty(T1[0]))
	{
        SqlSetCommand(" SELECT kraty.of_nr_zlec(:_id_kro_zlec::bigint) ",0);
        SqlAddParameter("_id_kro_zlec",T[2]);
        SqlOpenDml();
        GridRefresh("PRR01",T[2]);
    }

}




public void A11()
{
     T = ReadField("id_mg_sprzedaz");
     // Deletion is refused while id_mg_sprzedaz is set.
     if (!IsEmpty(T[0]))
     {
        ShowM("Dla pisma z fakturą nie można kasować.\n Najpierw wykasuj fakturę.", "Komunikat", 0,2);
        result = false;
     }

}




public void A12()
{
     CheckRTF();

}

}
}
