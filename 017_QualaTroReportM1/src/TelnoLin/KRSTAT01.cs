/*
 * Builds a one-page weekly report. The user picks an ISO week from a combo box, and the page shows
 * formatted totals of area, mass and converted value for orders placed in that week, plus net
 * sales for the same dates. A99 builds the week list and defaults it to the week holding today.
 * A00 returns if no week was picked; otherwise it loads the week labels into T, splits the chosen
 * "first,last" date pair into TW, and only then calls RunAlgor and Header with 90 and 91, since
 * A90 reads TW and A91 reads T. A01 then prints the body from the TG and TS rows that A90 fills.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public class KRSTAT01 : ReportBase
	{
		public void A90()
		{
			// Works in three levels. The inner level yields one row per order spec: area is
			// ilosckrat*dlugl*szerb/1000000 (10, 1000 and 500 give 5) or 0 for rodzaj 'RK', and
			// mass is ilosckrat times the galvanized or black unit mass from the typ 3 material
			// row, or 0 if there is no such row. The middle level sums these per order and adds
			// the order's offer value, converted through kurs_walut_kwota when the order has a
			// currency. The outer level totals all orders and formats the result.
			s3 = @" SELECT to_char(sum(masa)::numeric(12,2),'9 999 999D99') as masa,
            			   to_char(sum(pow)::numeric(12,2),'9 999 999D99') as pow,
            		       to_char(sum(wart),'9 999 999D99') as wart
            		FROM (
            					select sum(pow) as pow,
            					       sum(masa) as masa,
            					       (select sum(case when z1.id_ks_waluta is null then wart
            					               else iksys.kurs_walut_kwota(wart,1,z1.data_zlec,z1.id_ks_waluta) end) 
                                        from kraty.oferta_zbiorczo o
            					    left join kraty.kro_zlec z1 on z1.id=o.id_kro_zlec
            					    where o.id_kro_zlec=x.id_kro_zlec) as wart,
            			            x.id_kro_zlec
            			    from  (
            				        select case when zs.rodzaj<>'RK' then zs.ilosckrat*zs.dlugl*zs.szerb/1000000 else 0 end as pow,
            				        /*(select sum(coalesce(ilosc_kg,0)) from kraty.kro_dane_produkcyjne
            							where id_kro_zlec_spec=zs.id and (typ_km<0 or typ_km>2) and coalesce(produkcja,false)=false) as masa,*/
            				               zs.ilosckrat*coalesce(CASE
                                           WHEN zs.ocynk = true THEN m.m_ocynk
                                           ELSE m.m_czarne END, 0::numeric) AS masa,
            				               zs.id_kro_zlec,
                                           z.id_ks_waluta,
                                           z.data_zlec
            					    from
            						kraty.kro_zlec_spec zs
            						left join kraty.kro_zlec z on z.id=zs.id_kro_zlec
            						LEFT JOIN kraty.kro_masa_materialu m ON m.id_kro_zlec_spec = zs.id AND m.typ = 3
            						where z.data_zlec between CAST(:_od AS date) and CAST(:_do AS date) and (status<>-1 and status<>0)
            	)x group by x.id_kro_zlec
            ) y
                       ";
			// The result columns come back in the order masa, pow, wart, so TG[0] is mass, TG[1]
			// is area and TG[2] is value; A01 depends on this order.
			SqlSetCommand(s3);
			// TW[0] and TW[1] are the first and last dates of the chosen week as text, and the SQL
			// casts them to date; both ends are inclusive because of BETWEEN.
			SqlAddParameterT<string>("_od", TW[0]);
			SqlAddParameterT<string>("_do", TW[1]);
			SqlOpenQuery(0);
			TG = ReadSelect(0);
			
			// Totals net sales per document for the same dates, leaving out cancelled documents (a
			// null anul counts as not cancelled) and register 'S40'; TS[0] holds the formatted
			// sum.
			s4 = @"	SELECT to_char(sum( mg.mg_sprzedaz_netto(s.id)),'9999 999 990D99')
            		FROM mg_sprzedaz s
            		LEFT JOIN mg_rejestry r ON r.id=s.id_mg_rejestry
            	 	WHERE s.d_dowodu BETWEEN CAST(:_od AS date) AND CAST(:_do AS date) AND coalesce(s.anul,false)=false AND r.rejestr<>'S40'
                       ";
			SqlSetCommand(s4);
			SqlAddParameterT<string>("_od", TW[0]);
			SqlAddParameterT<string>("_do", TW[1]);
			SqlOpenQuery(0);
			TS = ReadSelect(0);
			
		}
		public void A91()
		{
			// Draws two page frames and prints the header. T comes from the s2 select in A00, so
			// T[0] is the Polish week label, T[1] the German label and T[2] the week number.
			RunAlgor("NAGLOWEKKRA", 0);
			Draw("REC",5, 27, 198, 20, 0, 0, 0, 1);
			Draw("REC",5, 7, 198, 282, 0, 0, 0, 1);
			LineMove(1, 20);
			DruP("p01","BERICHT No " + T[2]);
			DruP("p01",T[1]);
			DruP("p02","Sprawozdanie nr " + T[2]);
			DruP("p02",T[0]);
			
		}
		public void A00()
		{
			// With no week chosen, nothing is loaded and the report body is never printed.
			if (IsEmpty(WEEK_DATA))
			{
				return;
			};
			// Rebuilds the same week list as A99 and keeps only the row whose "first,last" value
			// equals WEEK_DATA. k_de is k_pl with its Polish words swapped for German ones by
			// nested replace calls, and the columns arrive in the order k_pl, k_de, ISOWEEK.
			s2 = @"		SELECT k as k_pl,replace(replace(replace(replace(k,'DATA od','DATUM aus'),'do','des'),'TYDZIEŃ','KW.'),'ROK','JAHR') as k_de,ISOWEEK   from(
            				SELECT min||','||max as v,ISOWEEK||' TYDZIEŃ '||ISOYEAR as k,ISOWEEK from (
            				SELECT ISOYEAR,ISOWEEK,min(dates),max(dates) from (
            				SELECT EXTRACT(ISOYEAR FROM y.dates) as ISOYEAR,EXTRACT(WEEK FROM y.dates) as ISOWEEK,dates from (
            				SELECT (select min(data_od) from ksiegi) + s.a AS dates FROM generate_series(0,(select max(data_do)-min(data_od) from ksiegi),1) AS s(a) ) y ) x
            				GROUP BY ISOYEAR,ISOWEEK ORDER BY ISOYEAR,ISOWEEK
            				)z )w where v=:_dat
                      ";
			SqlSetCommand(s2);
			SqlAddParameterT<string>("_dat", WEEK_DATA);
			SqlOpenQuery(1);
			T = ReadSelect(1);
			c=",";
			// WEEK_DATA has the form "first,last" produced by the v column of the week list, so
			// splitting on the comma gives TW[0] as the start date and TW[1] as the end date.
			TW = SplitToTabl(WEEK_DATA, c);
			TPath = GetPath(0);
			EmfToSpoolStream(TPath + @"kraty_logo.jpg","LogoEMF");
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			A01();
		}
		public void A01()
		{
			LineMove(1, 70);
			// Each d-style row takes a label and a value. The values are text already formatted by
			// to_char in A90, so no number formatting happens here.
			DruP("d01","VERKAUF ", TS[0] + ",- PLN");
			DruP("d03","Erhaltene Bestellungen", TG[1] + " ,- qm [m2]");
			DruP("d03"," ", TG[0] + " ,- kg");
			DruP("d03"," ", TG[2] + ",- PLN");
			LineMove(-1, "d03");
			DruP("d04", " ", " ");
			LineMove(1, 30);
			DruP("d02","mit freundlichen Grüßen", "");
			LineMove(1, 10);
			DruP("d02","Adam  Kowalski", "");
		}
		public void A99()
		{
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "rej";
			fieldName = "rej.rejestr";
			parName = "naz";
			maxLength = 100;
			numLength = 10;
			dotLength = 0;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// Lists every date from the earliest data_od to the latest data_do in ksiegi, one per
			// day, then groups them by ISO year and week. The value is "min,max" and the label
			// shows both dates. Weeks at either end of that range are clipped, so their first and
			// last dates need not be Monday and Sunday.
			string weekList = @"	SELECT min||','||max as v,'ROK-'||ISOYEAR||' TYDZIEŃ-'||ISOWEEK||' DATA od '||min||' do '||max as k from (
            				SELECT ISOYEAR,ISOWEEK,min(dates),max(dates) from (
            				SELECT EXTRACT(ISOYEAR FROM y.dates) as ISOYEAR,EXTRACT(WEEK FROM y.dates) as ISOWEEK,dates from (
            				SELECT (select min(data_od) from ksiegi) + s.a AS dates FROM generate_series(0,(select max(data_do)-min(data_od) from ksiegi),1) AS s(a) ) y ) x
            				GROUP BY ISOYEAR,ISOWEEK ORDER BY ISOYEAR,ISOWEEK
            				)z
                       ";
			// Picks the week that contains today's date, and its first column becomes the combo
			// box's default. If today lies outside the ksiegi range, no row is returned.
			s1 = @"
            	SELECT 'ROK-'||ISOYEAR||' TYDZIEŃ-'||ISOWEEK||' DATA od '||min||' do '||max as v,'ROK-'||ISOYEAR||' TYDZIEŃ-'||ISOWEEK||' DATA od '||min||' do '||max as k from (
            		SELECT ISOYEAR,ISOWEEK,min(dates),max(dates) from (
            		SELECT EXTRACT(ISOYEAR FROM y.dates) as ISOYEAR,EXTRACT(WEEK FROM y.dates) as ISOWEEK,dates from (
            		SELECT (select min(data_od) from ksiegi) + s.a AS dates FROM generate_series(0,(select max(data_do)-min(data_od) from ksiegi),1) AS s(a) ) y ) x
            		 GROUP BY ISOYEAR,ISOWEEK ORDER BY ISOYEAR,ISOWEEK
            		)z WHERE NOW()::date BETWEEN min and max
                      ";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
			object[] data = ReadSelect(0);
			
			// Registers WEEK_DATA as a combo box filled from weekList, where column v is stored
			// and k is shown, with data[0] as the preselected value that A00 later reads.
			WARS("ComboBox",maxLength,numLength,dotLength,weekList,1,maskEdit,"WEEK_DATA","","WEEK_DATA",widocznosc,"Podaj numer tygodnia dla sprawozdania.",foreColor,backColor1,backColor2,gradientStyle,"=", data[0], lessThen, greaterThen);
		}
		public override void Init()
		{
			// The p styles get one 79X column, matching the one-text DruP calls in A91. The d
			// styles are defined twice, with 24X and 70X columns, matching the label-and-value
			// DruP calls in A01.
			Rtf("p00","79X",Fonts.Tahoma10Bold,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p01","79X",Fonts.Tahoma10Bold,Alignment.Blok,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","79X",Fonts.Verdana9,Alignment.Blok,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d00","24X",Fonts.Tahoma9,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("d00","70X",Fonts.Tahoma9,Alignment.Blok,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("d01","24X",Fonts.Tahoma11Bold,Alignment.Blok,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d01","70X",Fonts.Tahoma11Bold,Alignment.Blok,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d02","24X",Fonts.Tahoma10,Alignment.Blok,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d02","70X",Fonts.Tahoma10,Alignment.Blok,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d03","24X",Fonts.Tahoma9Bold,Alignment.Blok,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d03","70X",Fonts.Tahoma9Bold,Alignment.Blok,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d04","24X",Fonts.Tahoma9Bold,Alignment.Blok,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("d04","70X",Fonts.Tahoma9Bold,Alignment.Blok,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rozmiar(0, 0);
			Skala(100, 100);
			SeparatorBeforeFirstColumn("p01", false);
			SeparatorBeforeFirstColumn("p02", false);
			FormatRow("p01",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p01",0,1,1,0,KnownColor.Black);
			BottomBorder("p01",0,1,0,0,0,KnownColor.Black);
			FormatRow("p02",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p02",0,1,1,0,KnownColor.Black);
			BottomBorder("p02",0,1,0,0,0,KnownColor.Black);
			SeparatorBeforeFirstColumn("d02", false);
			// Row formats and borders are set per style name. Each name must already be declared
			// by Rtf above, and must match the names used in DruP.
			FormatRow("d01", 4, 0, 10, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d01", 0, 2, 1, 4, KnownColor.Black);
			BottomBorder("d01", 0, 2, 1, 4, 0, KnownColor.Black);
			FormatRow("d02", 0, 0, 10, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d02", 0, 2, 1, 4, KnownColor.Black);
			BottomBorder("d02", 0, 2, 1, 4, 0, KnownColor.Black);
			FormatRow("d03", 2, 0, 10, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d03", 1, 2, 1, 4, KnownColor.Black);
			BottomBorder("d03", 1, 2, 1, 4, 0, KnownColor.Black);
			FormatRow("d04", 1, 0, 10, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d04", 0, 2, 1, 4, KnownColor.Black);
			BottomBorder("d04", 0, 2, 1, 4, 0, KnownColor.Black);
		}
	}
}
