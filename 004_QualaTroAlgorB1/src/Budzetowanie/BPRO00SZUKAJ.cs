/*
 * Asks the user for a search variant and search text, turns them into a SQL condition and loads
 * matching rows of produkcja.projekt into the grid. The last variant and text are read from saved
 * views to prefill the input box, and are saved again after a search. Every grid load is limited
 * by produkcja.uprawnienia and the toolbar register. Cancelling the box filters by the toolbar
 * year instead.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
/**	Typ algorytmu: Wyszukaj
	*/
public  class  BPRO00SZUKAJ :  AlgorBase 
	{
	public  void  A00 ()
		{var  defParametersForm = ReadView  (  "PRO00DEF" );
		var  comParametersForm = ReadView  (  "PRO00COM" );
		/**	Utworzenie skróconej wersji parametrów wariantu i parametrów wyszukiwania
			*/
		defParametersForm [ 0 ] = ( (IsEmpty (defParametersForm [ 0 ])) ? ( ""
			) : ( defParametersForm [ 0 ] ) 
			);
		comParametersForm [ 0 ] = ( (IsEmpty (comParametersForm [ 0 ])) ? ( ""
			) : ( comParametersForm [ 0 ] ) 
			);
		// The defaults are joined as variant, then text, with |@|, matching the order of the
		// ComboBox and TextBox.
		def = ToString (comParametersForm [ 0
			] )+@"|@|"+ToString (defParametersForm [ 0 ] );
		KmC = MyInputBox("ComboBox|@|TextBox"
			,"Wybierz wariant|@|Szukaj:"
			,def,@"SELECT v,k FROM  produkcja.szukaj('PRO00'::text,''::text, ''::text) x (v text,k text)|@|"); 
		c=@"|@|";
		/**	Wyznaczenie filtra dla projektów
			*/
		_rej = GetToolStripValue("PRO00","PRO00_id_projekt_rejestr");
		_rok = GetToolStripValue("PRO00","PRO00_rok_kal");
		// Doubling single quotes keeps the register value inside its SQL string literal.
		wh = " produkcja.uprawnienia('P' :: text,id :: text) and id_projekt_rejestr='"+Replace(ToString(_rej),@"'",@"''")+@"'";
		/**	Wyznaczenie części SQL zapytań
			*/
		_sel = @" id,rok_kal,id_projekt_rejestr,nr_projekt,nr_projekt2,data_zlec,zlepr,id_kontr_perso,id_users,id_users2,status,nr_zlec_obcy,data_zlecenie_obca,data_zadana,data_wykonania,data_zamkniecia,nr_oferta,nr_oferta2,osoba,projekt,opis,ulica,kod,poczta,miejsce,kraj,transport_osoba,transport_telefon,id_mg_spzap,il_dni_zap,wytyczne_faktura ,id_ks_waluta,16 as f_icolor2,case when nr_zlec_obcy is  null then  12  when  now() :: date > data_zadana  and data_wykonania is null then 3  when now() :: date > data_zadana - interval '14 day' and data_wykonania is null then 3     else null end as f_icolor,icolor2,id_mg_rejestry,id_users3,kraj_unia,usluga_towar,kwota_zam,projekt_opis,priorytet,kwota_zam_wal,priorytet2,wk_p,wk,wk_m,opis_dod, wk_pr, id_users4,kurs";
		if(KmC!= "Cancel"  )
			{KmC = Replace(KmC,c,@"«");
			TKmC=SplitToTabl(KmC,@"«"); 
			// Empty search text returns without saving or refreshing the grid.
			if(IsEmpty(TKmC[1]))
				{return;}
			/** Zapisanie listy parametrów
				*/
			SaveView(":PRO00DEF",TKmC[1]);
			SaveView(":PRO00COM",TKmC[0]); 
			/**	Wyznaczenie zapytania wyszukiwania
				*/
			SqlSetCommand("SELECT v FROM  produkcja.szukaj('PRO00'::text,:_wariant::text, :_where::text) x (v text,k text) ");
			SqlAddParameterT<string>  (  "_wariant" ,  TKmC[0] );
			SqlAddParameterT<string>  (  "_where" ,   TKmC[1] );
			/**	Wywołanie zapytania
				*/
			SqlOpenQuery(0);
			var  rpI  =  ReadSelect  (  0  );
			// When no condition comes back, only the permission and register filter applies.
			if(!IsEmpty(rpI[0]))
				{wh = wh+@" and "+rpI[0];}
			GridSelect(_sel,@"produkcja.projekt",wh,@"","","", @" rok_kal,nr_projekt,nr_projekt2 ");
			}
		else
			{wh = wh+@" and rok_kal::text~'"+Replace(ToString(_rok),@"'",@"''")+@"'";
			GridSelect(_sel,@"produkcja.projekt",wh,@"","","", @" rok_kal,nr_projekt,nr_projekt2 ");}
		}
    }
}
