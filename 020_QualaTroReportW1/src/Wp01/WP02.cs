namespace QualaTro.Report.W1.Wp01
{
	using QualaTro.Algor;

	public partial class WP02: ReportBase
	{
		/// <summary>
		/// Builds the report query, binds the period parameters and opens it. Each item row gets
		/// its register, unit and VAT rate, and a price raised by the summed prices of its opera
		/// '7' documents up to the period. The left-joined subquery nets document quantities per
		/// item, person and place up to (:rd,:md): opera '1' and '5' add, '2', '3' and '4'
		/// subtract, and only positive balances are kept. The last column adds okres_uzytk months
		/// to the first document date.
		/// </summary>
		public void A90()
		{
			this.s1="\r\n            \t\tSELECT ewi.id, rej.symbol , rej.nazwa as nazwa_rej, ewi.nr_inw, ewi.kod_kreskowy,\r\n            \t\t\tewi.nazwa, jmiar.jmiar, coalesce(ewi.ilosc,0), coalesce(ewi.ilosc_wydana,0),\r\n            \t\t\tcoalesce(ewi.ilosc_zlikw,0),\r\n            \t\t\tcoalesce(ewi.stan,0),\r\n            \t\t\tcoalesce(ewi.cena,0)+coalesce((SELECT coalesce(sum(cena),0.0) FROM wp_dokumenty WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= (:rd,:md)),0),\r\n            \t\t\tvat.st_vat,\r\n            \t\t\tcoalesce(ewi.cena_brutto+coalesce((SELECT coalesce(sum(cena_brutto),0.0) FROM wp_dokumenty WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= (:rd,:md)),0),ewi.cena_obecna,0), ewi.data as d_wprowadznia,\r\n            \t\t\tewi.data_zmiany, trim(stany.osoba) as osoba, stany.miejsce, coalesce(stany.stan,0) as stan_o,\r\n            \t\t\trpad(rej.symbol,3,' ')||rpad(coalesce(stany.osoba,''),75,' ')||rpad(ewi.nr_inw,20,' ') AS sort,\r\n            \t\t\tdata_d, coalesce(ewi.okres_uzytk,0), data_d + coalesce(ewi.okres_uzytk,0)*(interval  '1 month')\r\n            \t\tFROM wp_ewidencja ewi\r\n            \t\tJOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id\r\n            \t\tLEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id\r\n            \t\tLEFT JOIN sl_vat vat ON ewi.id_sl_vat = vat.id\r\n            \t\tLEFT JOIN (\r\n            \t\t\tSELECT id, osoba, miejsce, stan , data_d FROM (\r\n            \t\t\t\tSELECT ewi.id, coalesce(oso.opis,'')||' - '||coalesce(oso.osoba,'') as osoba,  coalesce(mie.miejsce,'')||' - '||coalesce(mie.opis,'') AS miejsce,\r\n            \t\t\t\tmin(dok.data) as data_d,\r\n            \t\t\t\tsum( case when dok.opera = '1' or dok.opera = '5' then dok.ilosc when dok.opera = '2' or dok.opera = '3' or dok.opera = '4' then -dok.ilosc else 0 end ) AS stan\r\n            \t\t\t\tFROM wp_ewidencja ewi\r\n            \t\t\t\tLEFT JOIN wp_dokumenty dok ON ewi.id = dok.id_wp_ewidencja\r\n            \t\t\t\tLEFT JOIN wp_osoby oso ON dok.id_wp_osoby = oso.id\r\n            \t\t\t\tLEFT JOIN wp_miejsca mie ON dok.id_wp_miejsca = mie.id\r\n            \t\t\t\tWHERE (dok.rok, dok.mc) <=(:rd,:md)\r\n            \t\t\t\tGROUP BY ewi.id, oso.osoba, oso.opis, mie.miejsce, mie.opis\r\n            \t\t\t) gr\r\n            \t\t\tWHERE gr.stan > 0\r\n            \t\t\t) stany ON stany.id = ewi.id\r\n            \t\tWHERE true\r\n            \t\tORDER BY sort\t";
			// The selection filter replaces the only "WHERE true" in the text, the outer one; with
			// an empty filter, "WHERE true" keeps every row.
			if(WarSelekt!="")
				s1= Replace(s1,"WHERE true","WHERE "+ WarSelekt+"  ");
			SqlSetCommand (s1);
			// Each named parameter appears several times in the SQL but is bound once here, so :rd
			// and :md must stay the only period placeholders.
			SqlAddParameter ("rd",roka);
			SqlAddParameter ("md",mca);
			SqlOpenQuery (0,null);
		}
		
		
		/// <summary>
		/// Sets the report flags and title, runs the NAGLOWEK0 header algorithm, then prints two
		/// header rows whose columns line up with the detail lines.
		/// </summary>
		public void A91()
		{
			raport_strona =true;
			raport_move =true;
			raport_nazwa ="Wyposażenie wg osóba odpowiedzialnych";
			raport_selekcja =true;
			raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2="";
			RunAlgor("NAGLOWEK0" ,0);
			DruP (new string []{"n01","Rej","Osoba odpowiedzialna","    ","      ","Miejsce użytkowania"," ","Data końca" });
			DruP (new string []{"m01","Nr inwentarzowy","Nazwa","J.m. ","Cena","Stan","Wartość","użytkowania"});
		}
		
		
		public void A00()
		{
			// Empty print options default to false, so later checks get a boolean.
			druk_uz = IsEmpty(druk_uz) ? false : druk_uz;
			druk_rej = IsEmpty(druk_rej) ? false : druk_rej;
			lp=0;
			_osoba="brak";
			// selekcja stays true only while the query (90) and the header (91) run, then it is
			// reset before sorting.
			selekcja =true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);
			selekcja =false;
			TOrder=Tabl(19);
			TKumul=Tabl(78,3,0);
			SqlSorti ("t",TOrder,TKumul)  ;
			
		}
		
		
	}
}
