/*
 * Validates and post-processes edits to an absence record shown in grid HR14C, using PostgreSQL
 * queries. A06 and A11 run the same guard, and A09 runs a fuller check. Each check rejects by
 * setting result to false. A09 stores its row values in TDane and the prompt reply in x, and A10
 * reads both, so A10 needs A09 to have run first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
public class HR14C : AlgorBase
{
	public void A01()
	{
		GridRefresh("HR14C");
	}
	public void A06()
	{
		TD = ReadField(new string[]{"id_pl_bpeditb","rok","mc"});
		// The RMArchiw check runs only when the record is linked to a payroll entry.
		if(!IsEmpty(TD[0])){ 
			TN = RMArchiw("F1",TD[1],TD[2]); 
			if(TN){ 
				ShowM("Miesiąc archiwalny w modułach Kadry i Płace!\n\n Nie można poprawiać danych.","Komunikat.",0,2); result=false; return;} 
		}  
		SqlSetCommand(" SELECT l.status FROM pl_listy l LEFT JOIN pl_bpeditb b ON b.id_pl_listy=l.id WHERE b.id=:_id");
		SqlAddParameterT<long>("_id",TD[0]);
		SqlOpenQuery();
		TWynik = ReadSelect();
		// The check blocks only when a row is found and its status is true; the method ends here
		// anyway, so no return is needed.
		if(IsSelect){if(TWynik[0]){
			ShowM("Odblokuj najpierw listę płac", "Komunikat",0,2); result = false;
		}} 
	}
	public void A09()
	{
		TDane = ReadField(new string[]{"id_pl_bpeditb","rok","mc","d_od","d_do","id_ka_umowa","id"});
		TOld = ReadFieldOld(new string[]{"rok","mc"}); 
		
		SqlSetCommand(" SELECT l.status FROM pl_listy l LEFT JOIN pl_bpeditb b ON b.id_pl_listy=l.id WHERE b.id=:_id ");
		SqlAddParameterT<long>("_id",TDane[0]);
		SqlOpenQuery();
		TWynik = ReadSelect();
		if(IsSelect){if(TWynik[0]){
			ShowM("Lista zablokowana \nOdblokuj najpierw listę płac","Komunikat",0,2); result = false;return;
		}}
		
		// Changing rok or mc is refused while the payroll link is still filled.
		if(!Equals(TDane[1],TOld[0]) || !Equals(TDane[2],TOld[1]))
		{  
			if(!IsEmpty(TDane[0]))
			{
				ShowM("Wykasuj pole 'Wypłata na liście'","Komunikat",0,2); result = false; return;
			}
		}
		if(!IsEmpty(TDane[1]) && !IsEmpty(TDane[2]))
		{
			// This is a row comparison, so (1,12) against (2,1) is true because the first elements
			// already differ. A true result only warns and does not reject.
			SqlSetCommand(" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
			SqlAddParameter("r",TDane[1]);
			SqlAddParameter("m",TDane[2]);
			SqlOpenQuery();
			A = ReadSelect();
			if(A[0]){
				ShowM("Rok,mc archiwalny - Popraw","Komunikat",0,2);
			}
		}
		DN = ReadField(new string[]{"d_od","d_do"});
		if(DN[1] < DN[0]){
			ShowM("'Data do' nie może być wcześniejsza od 'daty od'","Komunikat",0,3); result = false; return;
		}
		// When the first eight characters of the two dates' text differ, the range is treated as
		// spanning months.
		prrmm1 = Substring(ToString(DN[0]),0,8);
		prrmm2 = Substring(ToString(DN[1]),0,8);
		a = Equals(prrmm1,prrmm2);
		// x is reset so that A10 does not split a record that was never prompted.
		x = 0;
		if(!a){
		SqlSetCommand(" SELECT  kadry.il_mc_kalen(:_d_do::date,:_d_od::date)");
		SqlAddParameter("_d_od",DN[0]);
		SqlAddParameter("_d_do",DN[1]);
		SqlOpenQuery();
		TW = ReadSelect();
		x = ShowM("Chorobowe jest z różnych miesięcy. \n\n Czy chcesz podzielić chorobowe na zapisy "+ToString(TW[0])+" miesięczne ?","Komunikat",4,1);
		// Any reply other than 6 rejects the save.
		if(!(x==6)){ShowM("Podziel chorobowe na przedziały miesięczne", "Komunikat",0,2);result=false; return;}
		}
		// The result is true when the contract starts after the absence ends, or its earliest end
		// is before the absence starts. This only warns.
		SqlSetCommand(" SELECT d_od>:d2::date OR least(d_do,d_end_umowy,'2099-01-01'::date)<:d1::date FROM ka_umowa WHERE id=:_id ");
		SqlAddParameter("_id",TDane[5]);
		SqlAddParameter("d1",TDane[3]);
		SqlAddParameter("d2",TDane[4]);
		SqlOpenQuery();
		VAL = ReadSelect();
		if(VAL[0]){
		ShowM("Uwaga \nUmowa jest z innego zakresu niż chorobowe","Komunikat",0,2);	 
		}
	}
	public void A10()
	{     
		// The split runs before the refresh, so the id is read only after it.
		if(x==6)
		{
			SqlSetCommand(" SELECT kadry.podziel_kurch( :_id_kurch::bigint, 'ka_kurchb'::text) ");
			SqlAddParameter("_id_kurch",TDane[6]);
			SqlOpenDml();
			GridRefresh("HR14C");	 
		}
		TNEW = ReadField(new string[]{"id"});
		
		SqlSetCommand(" SELECT place.kurchb_update(:_id::int8) ");
		SqlAddParameter("_id",TNEW[0]);
		SqlOpenDml();
		GridRefresh("HR14C",TNEW[0]);	
	}
	public void A11()
	{
		// This repeats A06's guard unchanged.
		TD = ReadField(new string[]{"id_pl_bpeditb","rok","mc"});
		if(!IsEmpty(TD[0])){ 
			TN = RMArchiw("F1",TD[1],TD[2]); 
			if(TN){ 
				ShowM("Miesiąc archiwalny w modułach Kadry i Płace!\n\n Nie można poprawiać danych.","Komunikat.",0,2); result=false; return;} 
		}
		SqlSetCommand(" SELECT l.status FROM pl_listy l LEFT JOIN pl_bpeditb b ON b.id_pl_listy=l.id WHERE b.id=:_id ");
		SqlAddParameterT<long>("_id",TD[0]);
		SqlOpenQuery();
		TWynik = ReadSelect();
		if(IsSelect){if(TWynik[0]){
			ShowM("Odblokuj najpierw listę płac", "Komunikat",0,2); result = false;
		}} 	
	}
}}
