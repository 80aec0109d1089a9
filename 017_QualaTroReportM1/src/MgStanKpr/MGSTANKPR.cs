/*
 * Builds a warehouse report of stock by delivery. For a chosen year, book and month it lists each
 * delivery batch whose net quantity is not zero, with price, quantity, value and source document,
 * and optionally the invoice linked to the batch's receipt. A99 defines the selection form and
 * Init defines the row layouts. A00 drives a run: it applies defaults, runs algorithm 90 (A90) to
 * open the stock query, prints the header through A91, then prints the rows with A01 and ends with
 * a totals row. A00 and A01 share the running totals il and wa and the colour toggle b.
 */
using System.Linq;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStanKpr
{
    /// <summary>
    /// None of the fields used here (TFirma, s_dok, il, wa, b, the selection variables) are
    /// declared in this class, so they come from ReportBase and stay set between the numbered
    /// methods.
    /// </summary>
    public class MGSTANKPR : ReportBase
    {
        
        
        /// <summary>
        /// Opens the stock query for the period in roka, ksiegia and mca, with the user's selection
        /// and chosen sort applied. It does not read the rows; they stay open for the walk in A00.
        /// </summary>
        public  void A90()
        {
			// The company row is read first because query index 0 is reopened below for the stock
			// query, so TFirma must be filled before that happens.
			SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "); SqlOpenQuery(0);

			// Columns keep the SELECT order, so TFirma[6], which A00 uses, is miejsdata.
			TFirma=(object[])ReadSelect(0);

			// The inner query groups positions by batch (id_mg_kpr), item, unit and cena0. Opera 1
			// adds ilosc, opera 2 subtracts it, and opera 7 adds only ilosc*(cena_zc-cena0) to the
			// value. For example, receipts of 10 and a release of 4 at 5.00 give r_ilosc 6 and
			// r_wart 30.00, and HAVING drops a net quantity of zero. Arrays compare element by
			// element, so min(a_id) takes the lowest opera and then the lowest document id.
			// a_id[2] (1-based) joins that document's date, number, type and warehouse. All
			// periods up to and including (roka,ksiegia,mca) count.
			s_dok=@"
            select magazyn,indek,nazwa,jmiar,cena0,r_ilosc,r_wart,data,typdo,numer,lp_fak,nr_dowodu,d_dowodu,naz_kon
            from (
            select
                   rpad(coalesce(mag.magazyn,''),3,' ') as magazyn,
                   sln.indek,
                   sln.nazwa,
                   jm1.jmiar,
                   poz.cena0,
                   poz.r_ilosc,
                   round(poz.r_wart,2) as r_wart,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   faz.lp_fak,
                   faz.nr_dowodu,
                   to_char(faz.d_dowodu,'yyyy.mm.dd'::text) as d_dowodu,
                   CASE
                        WHEN faz.zlepr::text = 'K'::text THEN kon.skrot::text || ' '::text
                        WHEN faz.zlepr::text = 'P'::text THEN (per.nazwisko::text || ' '::text) || per.imie::text
                        WHEN faz.zlepr::text = 'Z'::text THEN (per.nazwisko::text || ' '::text) || per.imie::text
                        ELSE ''::text
                   END AS naz_kon
            from (
                   select distinct on (poz.id_mg_kpr, poz.id_mg_slin, poz.id_mg_jmiar)
                                       poz.id_mg_kpr, poz.id_mg_slin, poz.id_mg_jmiar, poz.cena0,
                                       min(ARRAY[poz.opera::int8,poz.id_mg_velsavik,poz.id]) as a_id,
                                       sum(case when poz.opera='1' then poz.ilosc
                                                when poz.opera='2' then -poz.ilosc
                                                else 0
                                           end ) as r_ilosc,
                                       sum(case when poz.opera='1'      then round( poz.ilosc*poz.cena0  ,6)
                                                when poz.opera in ('2') then round(-poz.ilosc*poz.cena0  ,6)
                                                when poz.opera='7'      then round( poz.ilosc*(poz.cena_zc-poz.cena0),6)
                                                else 0
                                           end ) as r_wart
                   from mg_velsavik_pozycje      poz
                   left join mg_velsavik         velsavik on poz.id_mg_velsavik=velsavik.id
                   left join mg_slin        sln on sln.id = poz.id_mg_slin
                   left join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                   left join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                   left join mg_jmiar       jm1 on jm1.id = poz.id_mg_jmiar
                   join mg_kpr  kpr on poz.id_mg_kpr = kpr.id
                   join mg_velsavik_pozycje poz_pz on poz_pz.id_mg_kpr = kpr.id and poz_pz.opera = '1'
                   join mg_velsavik velsavik_pz on velsavik_pz.id = poz_pz.id_mg_velsavik
                   left join ks_faz         faz on faz.id = velsavik_pz.id_ks_faz
                   LEFT JOIN kontr_perso    k_p ON k_p.id = coalesce(velsavik.id_kontr_perso,faz.id_kontr_perso) AND k_p.kp::text = coalesce(velsavik.zlepr,faz.zlepr)::text
                   LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                   LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                   WHERE poz.opera in ('1','2','7') and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:roka,:ksiegia,:mca)
                   group by poz.id_mg_kpr,poz.id_mg_slin,poz.id_mg_jmiar,poz.cena0
                   having sum( case when poz.opera='1' then poz.ilosc when poz.opera='2' then -poz.ilosc else 0 end ) <> 0.00
                  ) poz
            left join mg_slin        sln on sln.id = poz.id_mg_slin
            left join mg_velsavik         velsavik on velsavik.id = poz.a_id[2]
            left join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
            left join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
            left join mg_jmiar       jm1 on jm1.id = poz.id_mg_jmiar
              join mg_kpr  kpr on poz.id_mg_kpr = kpr.id
              join mg_velsavik_pozycje poz_pz on poz_pz.id_mg_kpr = kpr.id and poz_pz.opera = '1'
              join mg_velsavik velsavik_pz on velsavik_pz.id = poz_pz.id_mg_velsavik
            left join ks_faz         faz on faz.id = velsavik_pz.id_ks_faz
            LEFT JOIN kontr_perso    k_p ON k_p.id = faz.id_kontr_perso AND k_p.kp::text = faz.zlepr::text
            LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
            LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            ) x
                 ";

            // Only these exact strings reach ORDER BY. Any other c_wersja falls back to
            // magazyn,indek. They must stay equal to the v values offered in A99.
            string[] sorty = { "magazyn,indek", "indek", "nazwa", "data", "d_dowodu" };
            string sort = ToString(c_wersja);
            s_dok += " order by "+(sorty.Contains(sort) ? sort : "magazyn,indek");

            // The query text contains a single uppercase WHERE, in the inner subquery. The
            // selection is inserted there, ahead of the opera filter, so it filters positions
            // before they are netted and may only use aliases joined in that subquery.
            if( WarSelekt != "" )
            {
                s_dok = Replace(s_dok, "WHERE", "WHERE "+ WarSelekt +" AND ");
            }
 

            // Binds the period for the row comparison. The names must match :roka, :ksiegia and
            // :mca in the text.
            SqlSetCommand(s_dok);
            SqlAddParameter("roka",roka);
			SqlAddParameter("ksiegia" ,ksiegia);
			SqlAddParameter("mca"  ,mca);
            SqlOpenQuery(0);
        }
        /// <summary>
        /// Header algorithm, run from A00 through Header(raportShort,91) while selekcja is true. It
        /// sets the report titles, prints the standard header and then the two caption rows.
        /// </summary>
        public  void A91()
        {
			raport_strona = true;                                                                                                       //A91 zmiana strony
			raport_move = true;                                                                                                         //A91 przesuwanie
			raport_nazwa="Stan zapasów wg dostaw";                                                                                      //A91 zestawienie: nazwa (szerokość 74 znaki)
			raport_selekcja=true;                                                                                                       //A91 automatyczna selekcja
			raport_nazwa_rm1="m-c  "+MiesiacRok(mcKala,rokKala);                                                                        //A91 nazwa raportu - określany wielkimi rozrzedzonymi literkami
			raport_nazwa_rm2="";                                                                                                        //A91 nazwa raportu - dopisek
			RunAlgor("NAGLOWEK0",0);                                                                                                    //A91 nagłówek
            selekcja = false;

			// The 14 captions of p21 and p22 line up with the 14 query columns and the 14 columns
			// of the p01/p02 layouts. Paired vertically they form two-line headings, such as Cena
			// over netto zak.
			DruP("p21","Mg","Indeks","Nazwa","Jm","Cena","Ilość","Wartość","Data","Typ","Nr","LP","Nr","Data","Kontrahent");                       //A91 
			DruP("p22","","","","","netto zak.","stan","netto","","dowodu","","","faktury","",""); 

        }

        /// <summary>
        /// Main run. It sets defaults and visible columns, opens the data (A90), prints the header
        /// (A91), prints every row through A01 and finishes with the totals row.
        /// </summary>
        public  void A00()
        {
            // Reference width for A01. When an index is wider in Arial 8 than seventeen X
            // characters, its name moves to a separate line.
            f0=ToInt(LengthText("XXXXXXXXXXXXXXXXX", "Arial", 8,0));
			// This default is the same value A90 falls back to.
			if(IsEmpty(c_wersja)) c_wersja="magazyn,indek";
			if(IsEmpty(druk_fakt)) druk_fakt=false;
			// When invoice details are off, columns 10 to 13 of the p rows are hidden before
			// anything is printed.
			if(druk_fakt==false)
			{
				//wyłączamy druk faktur, bo to na szerokość nie wyrobi się na a4 pionowo
				//ściągamy kolumny, które by to zrobiły, ustawiamy a4 poziomo
				ColumnHide("p",10);
				ColumnHide("p",11);
				ColumnHide("p",12);
				ColumnHide("p",13);
				Orientacja(2);
			}
			
			// Must run before the header and the row walk, because it fills TFirma and opens the
			// result the walk reads.
			RunAlgor(raportShort,90);
			//tytuł raportu
			d=Data();
			var miejsce = SplitToTabl(TFirma[6]);
			miejsce[0] = miejsce[0] + ", " + Substring(ToString(d), 0, 10);
			// selekcja is true only while the header algorithm runs and is false again before any
			// detail row.
			selekcja = true;
			Header(raportShort,91);
			selekcja = false;
			// Totals are reset here. A01 adds to them from columns 5 and 6 of each row.
			il=ToDecimal(0);
			wa=ToDecimal(0);
			// A01 flips b before it picks a layout. Starting at true makes the first row p02
			// (maroon), the second p01 (black), and so on.
			b=true ;
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			// Walks the open result. A01 reads each row as t.
			SqlSorti("t",TOrder,TKumul);

			// Totals row: the Razem label sits in the name column, and il and wa sit in the
			// quantity and value columns (5 and 6).
			DruP("p03","","","Razem","","",il,wa,"","","","","","","","");
        }
        /// <summary>
        /// Per-row step. It prints one result row in the alternating layout and adds the row's
        /// quantity and value to the totals.
        /// </summary>
        public  void A01()
        {
			b=!b; 
			px=b?"p01":"p02";
			// t[1] is indek. Its rendered width is compared with f0 from A00.
			f=ToInt(LengthText(t[1],"Arial",8,0));
			if(f>f0)
			{
				// Long index: the name is taken out of t[2], so the row prints with a blank name,
				// then a second row in the same layout prints only the name in the third column.
				// Note that t itself is changed.
				nazwa=t[2]; t[2]="";
				DruTY(px,t); DruY(px,"","",nazwa,"","","","","", "","","","","","", "","","","","", "","","","","", "","","","","");
			}
			else DruTY(px,t);

			// t[5] is r_ilosc and t[6] is r_wart, in query column order. Opera 7 corrections
			// change only r_wart, so they show up in wa but never in il.
			il=il+t[5]  ;
			wa=wa+t[6]  ;
        }
        /// <summary>
        /// Builds the selection form. It first sets styling defaults shared by every control, then
        /// the sort list, then makes one WARS call per control. Each call names the variable, the
        /// SQL expression it filters on and the label.
        /// </summary>
        public  void A99()
        {
			choiceList="";dropDownStyle=0;maskEdit="";widocznosc=3;varName="kon"; fieldName="aa.konto"; parName="kkk";	maxLength=100; numLength=10; dotLength=0;
			foreColor="0;0;0";	//czarne
			backColor1="230;232;222";
			backColor2="237;235;224";
			gradientStyle=0;
			oper="";
			equal="";
			lessThen="";
			greaterThen="";
			// Value/label pairs for the sort combo. Each v must also appear in A90's sorty list;
			// otherwise choosing it silently falls back to magazyn,indek.
			s_wersja=@"
            select 'magazyn,indek' as v,  'magazyn,indeks' as k
            union
            select 'indek' as v,  'indeks' as k
            union
            select 'nazwa' as v,  'nazwa indeksu' as k
            union
            select 'data' as v,  'data dostawy' as k
            union
            select 'd_dowodu' as v,  'data faktury' as k
            order by v
            ";

			// Today's date as yyyy-MM-dd, used as the default bound of the date control.
			d=DataNowS("yyyy-MM-dd");

			// Set after the shared defaults, so every WARS call below gets 1, not only the combo.
			dropDownStyle= 1;

			// The combo writes c_wersja, which A00 and A90 read. It has no SQL field, so it only
			// chooses the sort.
			WARS("ComboBox",maxLength, numLength, dotLength, s_wersja, dropDownStyle, maskEdit, "c_wersja",								null, null       ,1, "Rodzaj sortu", foreColor,backColor1,backColor2,gradientStyle, oper,equal,lessThen,greaterThen);
			WARS("TextBox" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek",  "indek",     "indek"    ,1 , "Indeks", foreColor,backColor1,backColor2,gradientStyle, "", equal,lessThen,greaterThen);
			WARS("TextBox" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "poz.nazwa", "nazwa"    ,1, "Nazwa asortymentu", foreColor,backColor1,backColor2,gradientStyle, "",	equal,lessThen,greaterThen);
			// Filters velsavik.data with <= and today as the default. This control and the nip,
			// contractor-name and town controls use widocznosc 3; the rest use 1.
			WARS("MonthCalendar" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data", "velsavik.data", "data" , widocznosc, "Data dowodu  (<=RRRR-MM-DD)", foreColor,backColor1,backColor2,gradientStyle, "<=", d , lessThen,greaterThen);
			WARS("TextBox" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "magazyn",  "magazyn",     "magazyn"    ,1, "Magazyn", foreColor,backColor1,backColor2,gradientStyle, "", equal,lessThen,greaterThen);
			// Sets druk_fakt, which A00 reads to keep or hide the invoice columns. It has no SQL
			// field.
			WARS("CheckBox",maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_fakt",""     ,"",1, "Drukować info o fakturze", foreColor,backColor1,backColor2,gradientStyle, oper,equal,lessThen,greaterThen);
			// These three filter on kon columns. The inner query joins kon only for links whose kp
			// is K.
			WARS("TextBox" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, null    , "nip",  "kon.nip",        "nip" ,widocznosc,"NIP", foreColor,backColor1,backColor2,gradientStyle, oper,equal,lessThen,greaterThen);
			WARS("TextBox" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, null    , "naz_kon",  "kon.skrot",    "naz_kon" ,widocznosc,"Skrót kontrahenta", foreColor,backColor1,backColor2,gradientStyle, oper,equal,lessThen,greaterThen);
			WARS("TextBox" ,maxLength, numLength, dotLength, choiceList, dropDownStyle, null    , "miejsce_kon",  "kon.miejsce",    "miejsce_kon" ,widocznosc,"Miejscowość kontrahenta", foreColor,backColor1,backColor2,gradientStyle, oper,equal,lessThen,greaterThen);

            ComboRokMc (true);
        }

        /// <summary>
        /// Defines the layouts. x00 to x04 are three-column header rows (37X, 5X, 43X). p21 and p22
        /// are right-aligned caption rows, p01 and p02 are detail rows that differ only in colour,
        /// and p03 is the bold totals row. Each p layout has 14 columns, one per query column.
        /// </summary>
        public override void Init()
        {
            Rtf("x00","37X",Fonts.Tahoma10,Alignment.Left   ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x00","5X" ,Fonts.Tahoma10,Alignment.Left   ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x00","43X",Fonts.Tahoma10,Alignment.Left   ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x01","37X",Fonts.Tahoma10,Alignment.Right  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x01","5X" ,Fonts.Tahoma10,Alignment.Right  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x01","43X",Fonts.Tahoma10,Alignment.Right  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x02","37X",Fonts.Tahoma10,Alignment.Center ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x02","5X" ,Fonts.Tahoma10,Alignment.Right  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x02","43X",Fonts.Tahoma10,Alignment.Left   ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x03","37X",Fonts.Tahoma10,Alignment.Center ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x03","5X" ,Fonts.Tahoma10,Alignment.Right  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x03","43X",Fonts.Tahoma10,Alignment.Center ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x04","37X",Fonts.Tahoma10,Alignment.Center ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x04","5X" ,Fonts.Tahoma10,Alignment.Left   ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
            Rtf("x04","43X",Fonts.Tahoma10,Alignment.Left   ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  

            // Formats follow the query order: warehouse, index, name, unit, then price with 2
            // decimals, quantity with 3 and value with 2, then date, type, number, LP, invoice
            // number, invoice date and contractor.
            Rtf("p21","2X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","12X"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","33Z"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","3X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","#####0.00"           , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","##### ##0.000"       , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","######## ### ##0.00" , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","10X"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","3X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","#####"               , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","#####"               , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","15X"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","9X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p21","19X"                 , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  

            Rtf("p22","2X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","12X"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","33Z"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","3X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","#####0.00"           , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","##### ##0.000"       , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","######## ### ##0.00" , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","10X"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","3X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","#####"               , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","#####"               , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","15X"                 , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","9X"                  , Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p22","19X"                 , Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  


            Rtf("p00","2X"                  , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","12X"                 , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","33Z"                 , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","3X"                  , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","#####0.00"           , Fonts.Arial8 ,Alignment.Right   ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","##### ##0.000"       , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","######## ### ##0.00" , Fonts.Arial8 ,Alignment.Right   ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","10X"                 , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","3X"                  , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","#####"               , Fonts.Arial8 ,Alignment.Right   ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","#####"               , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","15X"                 , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","9X"                  , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p00","19X"                 , Fonts.Arial8 ,Alignment.Right   ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  

            // Detail rows use 30Y for the name where the caption rows use 33Z. p02 repeats p01 in
            // maroon for the rows A01 alternates.
            Rtf("p01","2X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","12X"                 , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","30Y"                 , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","3X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","#####0.00"           , Fonts.Arial8 ,Alignment.Center  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","##### ##0.000"       , Fonts.Arial8 ,Alignment.Center  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","######## ### ##0.00" , Fonts.Arial8 ,Alignment.Center  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","10X"                 , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","3X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","#####"               , Fonts.Arial8 ,Alignment.Center  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","#####"               , Fonts.Arial8 ,Alignment.Center  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","15X"                 , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","9X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p01","19X"                 , Fonts.Arial8 ,Alignment.Left    ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  

            Rtf("p02","2X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","12X"                 , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","30Y"                 , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","3X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","#####0.00"           , Fonts.Arial8 ,Alignment.Center  ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","##### ##0.000"       , Fonts.Arial8 ,Alignment.Center  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","######## ### ##0.00" , Fonts.Arial8 ,Alignment.Center  ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","10X"                 , Fonts.Arial8 ,Alignment.Right   ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","3X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","#####"               , Fonts.Arial8 ,Alignment.Center  ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","#####"               , Fonts.Arial8 ,Alignment.Center  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","15X"                 , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","9X"                  , Fonts.Arial8 ,Alignment.Left    ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);  
            Rtf("p02","19X"                 , Fonts.Arial8 ,Alignment.Left    ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White); 

            // The totals row uses wider index and narrower name columns (24X and 25Z instead of
            // 12X and 33Z), with narrower quantity and value formats, under the same 14-column
            // grid.
            Rtf("p03","2X"                  , Fonts.Tahoma8Bold ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","24X"                 , Fonts.Tahoma8Bold ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","25Z"                 , Fonts.Tahoma8Bold ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","3X"                  , Fonts.Tahoma8Bold ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","#####0.00"           , Fonts.Tahoma8Bold ,Alignment.Center  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","#### ##0.000"        , Fonts.Tahoma8Bold ,Alignment.Center  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","##### ### ##0.00"    , Fonts.Tahoma8Bold ,Alignment.Center   ,true,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","10X"                 , Fonts.Tahoma8Bold ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","3X"                  , Fonts.Tahoma8Bold ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","#####"               , Fonts.Tahoma8Bold ,Alignment.Center  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","#####"               , Fonts.Tahoma8Bold ,Alignment.Center  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","12X"                 , Fonts.Tahoma8Bold ,Alignment.Right   ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","9X"                  , Fonts.Tahoma8Bold ,Alignment.Left    ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);  
            Rtf("p03","19X"                 , Fonts.Tahoma8Bold ,Alignment.Left    ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);  

          MarginesInit(1,5,5,2);
			Orientacja(true);
			Skala(100,100);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4, KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2, 0,KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2, 0,KnownColor.DarkSlateGray);
			FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black); 
			FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black); 
			FormatRow("p01",0,0,0,1,1,Fonts.CourierNew12,KnownColor.Black); 
			FormatRow("p02",0,0,0,1,1,Fonts.CourierNew12,KnownColor.Black); 
			FormatRow("p03",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black); 
			// The 14 passed to the p-row borders and the 3 passed to the x-row borders equal the
			// column counts defined above for those rows.
			TopBorder("p21",0,14,1,2, KnownColor.Black);
			BottomBorder("p21",0,14,1,2,0, KnownColor.Black);
			TopBorder("p22",0,14,1,2, KnownColor.Black);
			BottomBorder("p22",0,14,1,2,0, KnownColor.Black);
			TopBorder("p01",0,14,1,1, KnownColor.Black);
			BottomBorder("p01",0,14,1,1,0, KnownColor.Black);
			TopBorder("p02",0,14,1,1, KnownColor.Black);
			BottomBorder("p02",0,14,1,1,0, KnownColor.Black);
			TopBorder("p03",0,14,1,2, KnownColor.Black);
			BottomBorder("p03",0,14,1,2,0, KnownColor.Black);
        }
    }
}
