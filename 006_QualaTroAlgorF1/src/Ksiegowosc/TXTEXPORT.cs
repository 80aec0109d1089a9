/*
 * Exports bank transfers to a text file. The database function modulf1.bank_xml returns the total,
 * an optional message and the file content. These are shown and then saved under the bank's export
 * path. Only when MyOpenFile is set afterwards are that bank's transfers moved from status 1 to 2.
 */
using QualaTro.Algor;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc 
{   
	public class TXTEXPORT:AlgorBase
	{
		public void A00()
		{  
			DTVRemove("P");
			TYP0 = ReadView(":nazFormatki"); //Płace albo Płatności z bankowości  
			// The same filter goes into the query and is concatenated into the UPDATE: the payroll
			// form picks transfers with a kind set, any other form picks those with kind null or
			// 0.
			if (TYP0[0]=="Płace"){ wersja=" prz.rodzaj is not null ";  }else {  wersja=" coalesce(prz.rodzaj,0)=0 ";  }  
			suma=0;fl=true;ShowM("Eksport do banku: "+nazwa_rachunku,"Przelewy",0,0);
			SqlSetCommand(" SELECT bank_xml[1]::numeric, bank_xml[2]::text, bank_xml[3]::text FROM modulf1.bank_xml(:_formatka::text,:_algor::text,:_bank::text,:id_bank::bigint,:_data :: text,:_data_wersja ::text)",0); 
			SqlAddParameterT<string>("_formatka", wersja); 
			SqlAddParameterT<string>("_algor", TAlg[0]);
			SqlAddParameterT<long>("id_bank",bank_id); 
			SqlAddParameterT<string>("_bank",TAlg[6]); 
			SqlAddParameterT<string>("_data", data); 
			SqlAddParameterT<string>("_data_wersja", wersja_daty); 
			SqlOpenQuery(2);TP=ReadSelect(2); 
			if (!IsEmpty(TP[1])) {ShowM(TP[1],"Przelewy",0,0);} 
			ShowM("Suma przelewów na kwotę: "+(Format(TP[0],"### ### ### ##0.00")),"Przelewy",0,0);
			TxtOpen();TxtWrite(TP[2]); 
			// The encoding comes from the bank settings and is 2 when unset.
			_kodowanie=!IsEmpty(TAlg[7]) ? TAlg[7]:2;
			if (IsEmpty(TAlg[4])) 
			  {ShowM("Brak zdefiniowanej 'Ścieżka dla eksportu' dla banku "+nazwa_rachunku+"\nBank-->Administracja-->Definiowanie banków->Zakładka dolna Def banków exp","Przelewy",0,2);} 
			  else 
			  { 
				pl = nazwa_pliku + TAlg[3];
				if (IsEmpty(pl))
				 pl = MyInputBox("TextBox", "Podaj nazwę pliku exportu przelewu", "", "");  
				TxtSave(0,TAlg[4],pl,"txt",_kodowanie); 
				// A non-empty MyOpenFile is taken as a saved file; otherwise the transfers keep
				// status 1 and can be exported again.
				if(!IsEmpty(MyOpenFile))
				{
					suma=0;
					SqlSetCommand(" UPDATE ks_przelew prz SET status='2' WHERE prz.id_sl_bank = :id_bank AND prz.status = '1' AND id_rach_bank is not null AND " + wersja); 
					SqlAddParameter("id_bank",bank_id);
					SqlOpenDml();
					ShowM("Utworzono plik "+MyOpenFile,"Przelewy",0,0);
				}
			  } 
		}
	}
}
