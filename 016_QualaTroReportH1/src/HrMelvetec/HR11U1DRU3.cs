/*
 * Prints the employment contract for a specified piece of work ("Umowa o pracę na czas wykonania
 * określonej pracy") for one contract. A00 is the entry point. It gives each print option a
 * default when the variable is empty, runs A90 to load the firm and the contract, and passes
 * Header the report name and the number 91 of the heading routine. A91 draws the employer heading
 * and the centred title, and reads the pieczec flag that A00 has already settled. A90 opens the
 * contract query but does not read it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrMelvetec
{
    /// <summary>
    /// Umowa o pracę na czas wykonania określonej pracy
    /// </summary>
    public class HR11U1DRU3:ReportBase
    {

      /// <summary>
      /// Runs two queries in a fixed order: first the firm row, then the contract selected by the
      /// HR11U1.id parameter.
      /// </summary>
      public void A90()
       {

          

          //Sql
          SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,miejscowosc,idfirm,nazwa3 FROM iksys.v_firma1 ");
          SqlOpenQuery();
          // The firm row is captured in TFirma before SqlSetCommand replaces the command with the
          // contract query.
          TFirma = ReadSelect();
          // The address keeps only the latest row by d_od text, taken over addresses whose rodzaj
          // is '2' or null. Its postal code has dashes removed and one put back after two digits,
          // so '12345' becomes '12-345'. With no street it shows locality, house and flat. When
          // the post town equals the locality, ignoring case, the locality is dropped before the
          // street. Null text fields become '' and a missing end date gives a duration of 0. The
          // latest engagement by d_angazu supplies a[2] (position id), a[3] (work-time code or
          // description) and a[4]..a[20], each paired with its pl_skladniki name and print flag.
          s1 = 
              @"
                   SELECT
                 	  to_char(um.d_umowy,'dd.mm.yyyy'::text) as d_umowy,
            	       (SELECT DISTINCT coalesce(reprez1,'') FROM ka_skl_kadrowe  limit 1) as reprez,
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
            	       to_char(um.d_od,'dd.mm.yyyy'::text) as d_od,
            	       to_char(um.d_do,'dd.mm.yyyy'::text) as d_do,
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
                       (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='HR11U1DRU3')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM um.d_umowy::date))::int2)) as sygnatura,
            	       to_char(coalesce(um.d_rozp,um.d_od),'dd.mm.yyyy'::text) as d_rozp,
            		    case when mp.oddzial is null and mp.punkt is null then mp.miejsce else 'Oddz./ '||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') end as miejsce2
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
                   LEFT JOIN ka_slownik_poz poz ON (poz.kods = a[3] or poz.opis = a[3]) AND
                 	 poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
                   WHERE um.id=:HR11U1.id
                 ";
          // This reuses the command slot that the firm query used. The firm row is therefore
          // already copied into TFirma.
          SqlSetCommand(s1);
          // The contract row is left open here. A91 does not touch it.
          SqlOpenQuery();
        }

        /// <summary>
        /// Heading routine registered by A00 through Header with number 91.
        /// </summary>
        public void A91()
        {

           //Firma
           raport_data=false;
          // Turns the REGON line on and the date off before the NAGLOWEKKADR algorithm draws the
          // heading.
          raport_regon = true;
          // Variant 1 of the header (the place for the employer's stamp) is used when a stamp is
          // requested and variant 0 (the firm's name) otherwise, as in HR11U1DRU2.
          if(!pieczec){
           RunAlgor("NAGLOWEKKADR", 0);
          }
          else RunAlgor("NAGLOWEKKADR", 1);


          opis = "Umowa o pracę na czas wykonania określonej pracy";
          // Centres the title on x = 105 using the Verdana 13 bold text width. For example, a
          // width of 60 gives x = 105 - 30 = 75.
          x = 105 - ToInt(LengthText(opis, "Verdana", 13, 1))/2;
          // The title is drawn at y = 45, below the heading drawn by NAGLOWEKKADR.
          Draw("STR", opis, "Verdana", 13, 1,0,0,0,x,45,0);
        }

          /// <summary>
          /// Entry point. The options must be settled before A90 and Header run, because A91 reads
          /// pieczec.
          /// </summary>
          public void A00()
        {
           // Each option keeps its passed-in value only when IsVarNoEmpty reports it as set.
           // Otherwise it falls back to false or ''. So an empty pieczec selects heading variant
           // 0.
           pieczec = IsVarNoEmpty("pieczec") ? pieczec : false;
           punkt = IsVarNoEmpty("punkt") ? punkt : "";
           czas_d = IsVarNoEmpty("czas_d") ? czas_d : "";
           norma_t = IsVarNoEmpty("norma_t") ? norma_t : "";
           nadliczb = IsVarNoEmpty("nadliczb") ? nadliczb : false;
           il_mc = IsVarNoEmpty("il_mc") ? il_mc : "";
           info = IsVarNoEmpty("info") ? info : false;
           // Report name, also used as the Header key.
           raport = "HR11U1DRU3";
           // A90 loads the data before Header is called.
           A90();
           // Passes the number 91 of the A91 heading routine to Header.
           Header(raport, 91);

           // TOrder and TKumul are both built by Tabl(0) before they go to SqlSorti.
           TOrder = Tabl(0);
           TKumul = Tabl(0);
           SqlSorti("t", TOrder, TKumul);

        }
    }
}
