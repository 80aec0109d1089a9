/*
 * Builds the printout for one employment contract. A00 drives the run: it fills in defaults for
 * the optional report variables, runs the two queries in A90, calls Header, Tabl and SqlSorti, and
 * finally draws the heading in A91. A90 loads the company row into TFirma. It then loads the
 * contract row chosen by the HR11U1.id parameter, joined with the employee, the latest address,
 * the latest engagement, the insurance code and the names of seventeen pay components. A91 reads
 * pieczec, so the defaults set at the top of A00 must come first.
 */
using System.Linq;
using Microsoft.CSharp;
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrMelvetec
{
public partial class HR11U1DRU2 : ReportBase

{
	public void A90()
	{
		#region Sql
		// The result of ReadSelect(0) is kept as an object array in TFirma, so the column order of
		// this select fixes the positions in that array.
		SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,miejscowosc,idfirm,nazwa3 FROM iksys.v_firma1 ");
		SqlOpenQuery();
		TFirma = (object[])ReadSelect(0);
		// The address subquery keeps, per person, the max of an array that starts with d_od as
		// text, so the row whose date text sorts highest wins. The postal code is re-hyphenated
		// after its first two digits: '12345' and '12-345' both print as '12-345'. A null
		// nr_lokalu drops the '/' part because '/'||null is null. The locality is printed before
		// the street only when it differs, case-insensitively, from the post town.
		s1 =
			@"
                   SELECT
                 	    um.d_umowy,
            	        (SELECT DISTINCT coalesce(reprez1,'') FROM ka_skl_kadrowe limit 1) as reprez,
            	        per.imie ||' '||per.nazwisko as dane,
            		substring(replace(adres[2],'-','') for 2)||'-'||substring(replace(adres[2],'-','') from 3)||' '||adres[3]||', '||
            			case when coalesce(adres[5],'') = '' then coalesce(adres[4],adres[3])||' '||adres[6]||coalesce('/'||adres[7],'')
            			else
            			case when upper(adres[3])=upper(coalesce(adres[4],adres[3])) then adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
            			else
            			coalesce(adres[4],adres[3])||','||adres[5]||' '||adres[6]||coalesce('/'||adres[7],'')
            			end
            			 end,
            	        um.formz as formz,
            	        um.d_od,
            	        um.d_do,
            	        st.nazwa,
            		    poz.opis,
            		    coalesce(um.tresc,'') as tresc,
            		    coalesce(um.d_do-um.d_od,0),
                		coalesce(a[4],'0'), coalesce(naz.nazwa_przed,''), coalesce(naz.nazwa_po,''), coalesce(naz.druk_um,false),
                		coalesce(a[5],'0'), coalesce(naz1.nazwa_przed,''), coalesce(naz1.nazwa_po,''), coalesce(naz1.druk_um,false),
                		coalesce(a[6],'0'), coalesce(naz2.nazwa_przed,''), coalesce(naz2.nazwa_po,''), coalesce(naz2.druk_um,false),
                		coalesce(a[7],'0'), coalesce(naz3.nazwa_przed,''), coalesce(naz3.nazwa_po,''), coalesce(naz3.druk_um,false),
                		coalesce(a[8],'0'), coalesce(naz4.nazwa_przed,''), coalesce(naz4.nazwa_po,''), coalesce(naz4.druk_um,false),
                		coalesce(a[9],'0'), coalesce(naz5.nazwa_przed,''), coalesce(naz5.nazwa_po,''), coalesce(naz5.druk_um,false),
                		coalesce(a[10],'0'), coalesce(naz6.nazwa_przed,''), coalesce(naz6.nazwa_po,''), coalesce(naz6.druk_um,false),
                		coalesce(a[11],'0'), coalesce(naz7.nazwa_przed,''), coalesce(naz7.nazwa_po,''), coalesce(naz7.druk_um,false),
                		coalesce(a[12],'0'), coalesce(naz8.nazwa_przed,''), coalesce(naz8.nazwa_po,''), coalesce(naz8.druk_um,false),
                		coalesce(a[13],'0'), coalesce(naz9.nazwa_przed,''), coalesce(naz9.nazwa_po,''), coalesce(naz9.druk_um,false),
                		coalesce(a[14],'0'), coalesce(naz10.nazwa_przed,''), coalesce(naz10.nazwa_po,''), coalesce(naz10.druk_um,false),
                		coalesce(a[15],'0'), coalesce(naz11.nazwa_przed,''), coalesce(naz11.nazwa_po,''), coalesce(naz11.druk_um,false),
                		coalesce(a[16],'0'), coalesce(naz12.nazwa_przed,''), coalesce(naz12.nazwa_po,''), coalesce(naz12.druk_um,false),
                		coalesce(a[17],'0'), coalesce(naz13.nazwa_przed,''), coalesce(naz13.nazwa_po,''), coalesce(naz13.druk_um,false),
                		coalesce(a[18],'0'), coalesce(naz14.nazwa_przed,''), coalesce(naz14.nazwa_po,''), coalesce(naz14.druk_um,false),
                		coalesce(a[19],'0'), coalesce(naz15.nazwa_przed,''), coalesce(naz15.nazwa_po,''), coalesce(naz15.druk_um,false),
                		coalesce(a[20],'0'), coalesce(naz16.nazwa_przed,''), coalesce(naz16.nazwa_po,''), coalesce(naz16.druk_um,false),
            		    coalesce(mp.miejsce,'') as miejsce,
                        (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='HR11U1DRU2')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM um.d_umowy::date))::int2)) as sygnatura,
            	        to_char(coalesce(um.d_rozp,um.d_od),'dd.mm.yyyy'::text) as d_rozp,
            		    case when mp.oddzial is null and mp.punkt is null then mp.miejsce else 'Oddz./ '||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') end as miejsce2,
         			case when substring(kod.kod,6,1)::int = 2 then true else false end as niep
                   FROM ka_umowa um
                   JOIN ka_umowy umg ON umg.id=um.id_ka_umowy
                   LEFT JOIN ka_miejsce_prac mp ON mp.id=umg.id_ka_miejsce_prac
                   JOIN ka_perso per ON per.id=umg.id_ka_perso
             	   LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),
            		         coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),nr_lokalu]) as adres
            		      FROM ka_adresy
            			      WHERE coalesce(rodzaj,'2')='2'
            			      GROUP BY id_ka_perso
            	              ) ad ON ad.id_ka_perso = per.id
                   LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text,etatc,wynmc::text,stawg::text,
            		          brygad::text,funmc::text,ds0mc::text,ds1mc::text,ds2mc::text,ds3mc::text,ds4mc::text,ds5mc::text,
            		          ds6mc::text,ds7mc::text,ds8mc::text,ds9mc::text,proc1::text,proc2::text,proc3::text]) as a
            			       FROM ka_angaze
            			       GROUP BY id_ka_umowy
            			     ) aa ON aa.id_ka_umowy = um.id_ka_umowy
                   LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_od::text,id_ka_zus_kod_poz::text]) as u  
                               FROM ka_kod_ubez 
                               GROUP BY id_ka_umowy
                             ) uu ON uu.id_ka_umowy = um.id_ka_umowy
                    LEFT JOIN ka_stanowiska st ON st.id = a[2]::int8
            		LEFT JOIN pl_skladniki naz ON naz.kodskl='wynmc'
            		LEFT JOIN pl_skladniki naz1 ON naz1.kodskl='stawg'
            		LEFT JOIN pl_skladniki naz2 ON naz2.kodskl='brygad'
            		LEFT JOIN pl_skladniki naz3 ON naz3.kodskl='funmc'
            		LEFT JOIN pl_skladniki naz4 ON naz4.kodskl='ds0mc'
            		LEFT JOIN pl_skladniki naz5 ON naz5.kodskl='ds1mc'
            		LEFT JOIN pl_skladniki naz6 ON naz6.kodskl='ds2mc'
            		LEFT JOIN pl_skladniki naz7 ON naz7.kodskl='ds3mc'
            		LEFT JOIN pl_skladniki naz8 ON naz8.kodskl='ds4mc'
            		LEFT JOIN pl_skladniki naz9 ON naz9.kodskl='ds5mc'
            		LEFT JOIN pl_skladniki naz10 ON naz10.kodskl='ds6mc'
            		LEFT JOIN pl_skladniki naz11 ON naz11.kodskl='ds7mc'
            		LEFT JOIN pl_skladniki naz12 ON naz12.kodskl='ds8mc'
            		LEFT JOIN pl_skladniki naz13 ON naz13.kodskl='ds9mc'
            		LEFT JOIN pl_skladniki naz14 ON naz14.kodskl='proc1'
            		LEFT JOIN pl_skladniki naz15 ON naz15.kodskl='proc2'
            		LEFT JOIN pl_skladniki naz16 ON naz16.kodskl='proc3'
                    LEFT JOIN ka_slownik_poz poz ON (poz.kods = a[3] or poz.opis = a[3]) AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
                    LEFT JOIN ka_zus_kod_poz kod ON kod.id::text = u[2] 
                   WHERE um.id=:HR11U1.id
                 ";
		// The engagement array likewise keeps the row with the highest d_angazu text. a[2] selects
		// the position, and a[3] matches the WYM-ETATU dictionary by code or description. a[4] to
		// a[20] are seventeen amounts, each paired with its pl_skladniki name and druk_um flag,
		// defaulting to '0', '' and false. niep is true when the sixth character of the latest
		// insurance code is 2, and d_rozp falls back to d_od when d_rozp is null.
		SqlSetCommand(s1);
		SqlOpenQuery();
		#endregion
	}
	
	public void A91()
	{
		#region Procedura
		#region formatki
		// Both flags are set before the NAGLOWEKKADR algorithm runs. pieczec picks its variant: 1
		// when true, 0 otherwise.
		raport_data = false;
		raport_regon = true;
		if( !pieczec ) RunAlgor("NAGLOWEKKADR",0);
		else RunAlgor("NAGLOWEKKADR",1);
		opis = "Umowa o pracę";
        // Centres the title on x = 105, so a text 60 wide gets 105 - 30 = 75 as its left edge.
        x =105.0 - ToInt( LengthText(opis,"Verdana",13,1)/2.0) ;
		Draw("STR",opis,"Verdana",13,1,0,0,0,x,45,0);
		#endregion
		#endregion
	}
	
	public void A00()
	{
		#region Deklaracja zmiennych
		// Each optional variable keeps its value when IsVarNoEmpty reports it filled, and
		// otherwise gets false or an empty string.
		pieczec = IsVarNoEmpty( "pieczec" ) ? pieczec : false;
		punkt = IsVarNoEmpty( "punkt" ) ? punkt : "";
		czas_d = IsVarNoEmpty( "czas_d" ) ? czas_d : "";
		norma_t = IsVarNoEmpty( "norma_t" ) ? norma_t : "";
		wypl = IsVarNoEmpty( "wypl" ) ? wypl : "";
		il_mc = IsVarNoEmpty( "il_mc" ) ? il_mc : "";
		nadliczb = IsVarNoEmpty( "nadliczb" ) ? nadliczb : false;
		// The same string is used as the group literal for the sygnatura lookup in the A90 query.
		raport = "HR11U1DRU2";
		#endregion
		#region Sub- jesli sa
		// A90 runs before Header, Tabl and SqlSorti, so the contract query is already open when
		// they are called.
		A90();
		#endregion
		#region Naglowek
		Header(raport, 91);
		#endregion
		#region Operacje przed petla z Sql
		TOrder = Tabl(0);
		TKumul = Tabl(0);
		#endregion
		#region Petla z Sql
		SqlSorti("t",TOrder,TKumul);
		#endregion
		#region Sub-procedury doczepiane
		// A91 comes last, after the query loop, and uses pieczec as settled at the top of A00.
		A91();
		#endregion
	}
}
}
