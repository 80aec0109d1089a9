/*
 * Lets the user set one chosen field on a record through a database function: it picks the record
 * from the grid's selected row or the form's id field, asks for the field and its new value, runs
 * the update, shows any returned message and refreshes the grid at that record.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.B1.Budzetowanie {
	 public class BDR02DU: AlgorBase {
		public void A00()
		{
			st = GridSelRow();
			T = ReadField("id");
			// With no grid row selected, the first value of the id field is used.
			if (IsEmpty(st)) st = ToString(T[0]);
			sel = " select 'sub1' as v,'Finans.' as k union select 'sub2' as v,'Parag.' as k union select 'sub3' as v,'Proj.' as k union select 'sub4' as v,'Zadanie' as k union select 'sub5' as v,'Kosz/Sprz.' as k union select 'sub6' as v,'Od Zlew' as k union select 'sub7' as v,'Nwod' as k union select 'sub8' as v,'Temat' as k union select 'konto_rodz' as v,'Konto rodz' as k    union select 'bank' as v,'Bank' as k   order by v ";
			pole="";
			pole = MyInputBox("ComboBox","Wybierz","",sel);
			// Cancelling or choosing nothing ends the method before any database call.
			if (pole == "Cancel" || IsEmpty(pole))			return;
			x = "";
			x = MyInputBox("TextBox","Podaj wartość pola","","");
			// Only Cancel stops here, so an empty value is still sent as the new field value.
			if (x == "Cancel") return;
			
			SqlSetCommand(" select budzet.wpx_update_pola(:st::text,:pole::text,:x::text)");
			SqlAddParameterT<string>("st",st);
			SqlAddParameterT<string>("pole",pole);
			SqlAddParameterT<string>("x",x);
			SqlOpenQuery();
		
			KOM = ReadSelect();
			// A message is shown only when the function returns non-empty text.
			if (KOM[0]!="")  ShowM(KOM[0],"Komunikat",0,0);
			GridRefresh("DR02D",ToString(st));
		}
	}
}
