/*
 * Produces a stock-by-serial-number report. A90 nets quantities and values of position rows up to
 * a chosen (rok, ksiegi, mc) period, per group of kpr, slin, jmiar, serial number and cena0. It
 * keeps only groups with a nonzero remaining quantity and takes one source document per group for
 * the date, document and invoice columns. A00 sets defaults, hides columns and calls RunAlgor,
 * Header and SqlSorti before printing a grand total. A01 prints rows in alternating styles and
 * adds into per-serial and overall totals, and A02 prints and clears the per-serial pair. A99
 * declares the selection window fields, and Init declares the row styles the print calls name.
 */
namespace QualaTro.Report.M1.KratyZest1 {
    using System;
    using System.Drawing;
    using System.Linq;
    using QualaTro.Algor;

    /// <summary>
    /// The methods pass values through inherited fields, not parameters: the toggle b and the
    /// totals il, wa, ilr and war keep their values from one call to the next, and nr_seryjny
    /// carries the last row's serial number from A01 to A02.
    /// </summary>
    public class MGSTANKPRNS : ReportBase {
        /// <summary>
        /// Builds the query in s_dok, splices in WarSelekt when it is not empty, binds the period
        /// and opens the query. Output columns come in a fixed order: nr_seryjny, magazyn, indek,
        /// nazwa, jmiar, r_ilosc, cena0, r_wart, data, typdo, numer, lp_fak, nr_dowodu, d_dowodu,
        /// naz_kon. The headers in A91 and the indexes read in A01 follow that order, so moving a
        /// column shifts both. The period test (rok, ksiegi, mc) &lt;= (:roka, :ksiegia, :mca)
        /// compares left to right: a smaller rok passes whatever ksiegi and mc hold.
        /// </summary>
        public void A90() {
            // The inner subquery groups rows of operations 1, 2 and 7 by id_mg_kpr, id_mg_slin,
            // id_mg_jmiar, nr_seryjny and cena0. Operation 1 adds ilosc, 2 subtracts it, and 7
            // changes only the value, by ilosc*(cena_zc-cena0). Example: 10 in and 4 out at 2.50,
            // plus a type 7 row of 6 with cena_zc 3.00, give r_ilosc 6 and r_wart
            // 25.00-10.00+3.00=18.00. HAVING drops groups whose quantity nets to zero. The min
            // over ARRAY[opera, document id, position id] compares element by element, so a_id[2]
            // names the lowest-id document among the lowest operation code.
            s_dok = 
            @"
            select nr_seryjny,magazyn,indek,nazwa,jmiar,r_ilosc,cena0,r_wart,data,typdo,numer,lp_fak,nr_dowodu,d_dowodu,naz_kon
            from (
            select
                   rpad(coalesce(mag.magazyn,''),3,' ') as magazyn,
                   sln.indek,
                   sln.nazwa,
                   jm1.jmiar,
                   poz.nr_seryjny,
                   poz.cena0,
                   poz.r_ilosc,
                   poz.r_wart,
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
                   select distinct on (poz.id_mg_kpr, poz.id_mg_slin, poz.id_mg_jmiar, poz.nr_seryjny)
                                       poz.id_mg_kpr, poz.id_mg_slin, poz.id_mg_jmiar, poz.nr_seryjny, poz.cena0,
                                       min(ARRAY[poz.opera::int8,poz.id_mg_velsavik,poz.id]) as a_id,
                                       sum(case when poz.opera='1' then ilosc
                                                when poz.opera='2' then -ilosc
                                                else 0
                                           end ) as r_ilosc,
                                       sum(case when poz.opera='1'      then round( ilosc*cena0  ,2)
                                                when poz.opera in ('2') then round(-ilosc*cena0  ,2)
                                                when poz.opera='7'      then round( ilosc*(cena_zc-cena0),2)
                                                else 0
                                           end ) as r_wart
                   from mg_velsavik_pozycje poz
                   left join mg_velsavik velsavik on poz.id_mg_velsavik=velsavik.id
                   left join mg_slin        sln on sln.id = poz.id_mg_slin
                   left join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                   left join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                   left join mg_jmiar       jm1 on jm1.id = poz.id_mg_jmiar
                   left join ks_faz         faz on faz.id = velsavik.id_ks_faz
                   LEFT JOIN kontr_perso    k_p ON k_p.id = faz.id_kontr_perso AND k_p.kp::text = faz.zlepr::text
                   LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                   LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                   WHERE poz.opera in ('1','2','7') and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:roka,:ksiegia,:mca)
                   group by poz.id_mg_kpr,poz.id_mg_slin,poz.id_mg_jmiar,poz.nr_seryjny,poz.cena0
                   having sum( case when poz.opera='1' then ilosc when poz.opera='2' then -ilosc else 0 end ) <> 0.00
                  ) poz
            left join mg_slin        sln on sln.id = poz.id_mg_slin
            left join mg_velsavik         velsavik on velsavik.id = poz.a_id[2]
            left join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
            left join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
            left join mg_jmiar       jm1 on jm1.id = poz.id_mg_jmiar
            left join ks_faz         faz on faz.id = velsavik.id_ks_faz
            LEFT JOIN kontr_perso    k_p ON k_p.id = faz.id_kontr_perso AND k_p.kp::text = faz.zlepr::text
            LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
            LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            ) x
            order by nr_seryjny,magazyn,indek,nazwa,jmiar,cena0
                 ";            
            // string.Replace changes every uppercase WHERE, and in this text only the inner
            // subquery has one, so the condition filters position rows before they are summed.
            // None of the columns of the tables joined there leave the subquery, so only WHERE
            // conditions, spliced text included, can use them. A new uppercase WHERE anywhere in
            // s_dok would also receive the condition, and a lowercase where would not.
            if (WarSelekt!="")             
                s_dok = s_dok.Replace("WHERE", "WHERE " + WarSelekt +" AND ");
            // The placeholders :roka, :ksiegia and :mca are already in the text, so splicing has
            // to happen before SqlSetCommand; each SqlAddParameter names one of them without the
            // colon.
            SqlSetCommand(s_dok);
            SqlAddParameter("roka",roka);
            SqlAddParameter("ksiegia",ksiegia);
            SqlAddParameter("mca",mca);
            SqlOpenQuery();
        }

        /// <summary>
        /// Sets the report title and period caption, runs the shared NAGLOWEK0 step, then prints
        /// the two-line column header. raport_nazwa_rm1 joins a fixed prefix with MiesiacRok of
        /// mcKala and rokKala, and rm2 is cleared.
        /// </summary>
        public void A91() {
            raport_strona=true;
            raport_move=true;
            raport_nazwa="Stan zapasów wg nr_seryjnego";
            raport_selekcja=true;
            raport_nazwa_rm1="m-c  "+MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2="";

            RunAlgor("NAGLOWEK0");
            // Left false before the header rows are printed, just as A00 sets it back to false
            // right after Header.
            selekcja=false;

            // p21 and p22 each carry fifteen texts, one per query column in A90's order, and p22
            // completes p21 column by column. Cena and Wartość get netto, Typ gets dowodu, and the
            // second Nr gets faktury, which tells the invoice number apart from the document
            // number.
            DruP("p21","Nr seryjny","Mg","Indeks","Nazwa","Jm","Ilość","Cena","Wartość","Data","Typ","Nr","LP","Nr","Data","Kontrahent");
            DruP("p22","","","","",  "","     ","netto","netto",    "","dowodu","",  "",    "faktury","",    "");
        }


        /// <summary>
        /// ilr and war are zeroed before SqlSorti and printed after it. A01 is the only method here
        /// that adds to them, and A02 never clears them, so the p04 line shows the sum over every
        /// row A01 handled.
        /// </summary>
        public void A00() {//okreslenie wymiarów szerokości kolumn
            f0 = ToInt(LengthText("XXXXXXXXXXXXXXXXX","Arial",8,0));

            // The default is the same text as the 'magazyn,indek' entry of the s_wersja list built
            // in A99.
            if (IsEmpty(c_wersja))
                c_wersja = "magazyn,indek";
            if (IsEmpty(druk_fakt))
                druk_fakt=false;

            // Hides the columns numbered 3, 11, 12, 13 and 14 for the p prefix before any row is
            // printed, while the query still returns them and the print calls still pass every
            // value.
            ColumnHide("p",3);
            ColumnHide("p",11);
            ColumnHide("p",12);
            ColumnHide("p",13);
            ColumnHide("p",14);
            Orientacja(2);

            RunAlgor(raportShort, 90);

            // selekcja is true only while Header runs and is set false again right after it.
            selekcja=true;
            Header(raportShort, 91);

            selekcja=false;

            // Each run starts with empty subtotal and grand totals, since A01 only adds to them
            // and A02 only clears il and wa.
            il = ToDecimal(0.0);
            wa = ToDecimal(0.0);
            ilr = ToDecimal(0.0);
            war = ToDecimal(0.0);

            // b starts true so that the first A01 call flips it to false and prints in p02; rows
            // then alternate p02, p01, p02 and so on.
            b = true;
            TOrder = Tabl(0);
            TKumul = Tabl(30,0);
            SqlSorti("t",TOrder,TKumul);
            // Razem sits in the fourth position, under Nazwa, with ilr under Ilość and war under
            // Wartość; p04 differs from p03 only in its CadetBlue colour.
            DruP("p04", "", "", "", "Razem", "", ilr, "", war, "", "", "","","","","","");
        }

        /// <summary>
        /// Prints one result row and adds its quantity and value to both running pairs.
        /// </summary>
        public void A01() {
            // Flipping b before picking the style makes consecutive rows alternate between p01 and
            // p02, which Init defines alike apart from black against maroon.
            b = !b;
            px = (b ? "p01" : "p02" );
            DruTY(px, t);

            // Kept so A02 can label its subtotal with the serial number of the last row added;
            // index 0 is the position of nr_seryjny in A90's column list.
            nr_seryjny = t[0];

            // Indexes 5 and 7 are the positions of r_ilosc and r_wart in A90's column list. Each
            // amount goes into both il/wa and ilr/war. For two rows of one serial with quantities
            // 6 and 4, il reaches 10 and is cleared by A02, while ilr keeps the 10 and goes on
            // growing.
            il = il + t[5]; 
            wa = wa + t[7]; 
            ilr = ilr + t[5]; 
            war = war + t[7]; 
        }

        /// <summary>
        /// Prints the subtotal for the serial number left in nr_seryjny by A01, then zeroes il and
        /// wa so the next serial starts from nothing. ilr and war are left untouched for the grand
        /// total in A00. Called when no rows were added since the last reset, it prints zeros.
        /// </summary>
        public void A02() {
            DruP("p03", nr_seryjny, "", "", "Razem", "", il, "", wa, "", "", "","","","","","");
            il = ToDecimal(0.0);
            wa = ToDecimal(0.0);
        }

        /// <summary>
        /// Sets shared field defaults, builds the s_wersja choice list, adds four selection fields
        /// through WARS and finishes with ComboRokMc(true).
        /// </summary>
        public void A99() {   // Pola do okna selekcji

            choiceList="";
            dropDownStyle=0;
            maskEdit="";
            widocznosc=3;
            varName="kon";
            fieldName="aa.konto";
            parName="kkk";
            maxLength=100;
            numLength=10;
            dotLength=0;   
            foreColor="0;0;0";        
            backColor1="230;232;222";
            backColor2="237;235;224";
            gradientStyle=0;
            oper="";
            equal="";
            lessThen="";
            greaterThen="";


            // Each row pairs a value v with a label k; UNION also drops exact duplicate rows, and
            // ORDER BY v sorts the list by value rather than in the written order.
            s_wersja =
            @"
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
            // d holds today's date as yyyy-MM-dd and is passed only to the date field.
            d=DataNowS("yyyy-MM-dd");
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_seryjny","nr_seryjny","nr_seryjny",         1,"Nt seryjny",     foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"magazyn",   "magazyn",   "magazyn",            1,"Magazyn",        foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"indek",     "indek",     "indek",              1,"Indeks",         foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            // The date field passes "<=" and d where the text fields pass an empty string and
            // equal, and widocznosc (3) where they pass 1, so it starts as an upper bound of
            // today's date.
            WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data","data",widocznosc,"Data dowodu  (<=RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,"<=",d,lessThen,greaterThen);
            ComboRokMc(true);
        }

        /// <summary>
        /// Declares every row style the print calls name. The p styles get fifteen Rtf calls each,
        /// the same count as A90's output columns, with their numeric masks in the sixth to eighth
        /// places, where r_ilosc, cena0 and r_wart come.
        /// </summary>
        public override void Init() {
            Rtf("x00","37X",Fonts.Tahoma10                    ,Alignment.Left  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00","5X" ,Fonts.Tahoma10                    ,Alignment.Left  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00","43X",Fonts.Tahoma10                    ,Alignment.Left  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","37X",Fonts.Tahoma10                    ,Alignment.Center,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","5X" ,Fonts.Tahoma10                    ,Alignment.Center,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x01","43X",Fonts.Tahoma10                    ,Alignment.Center,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","37X",Fonts.Tahoma10                    ,Alignment.Right ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","5X" ,Fonts.Tahoma10                    ,Alignment.Center,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x02","43X",Fonts.Tahoma10                    ,Alignment.Left  ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","37X",Fonts.Tahoma10                    ,Alignment.Right ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","5X" ,Fonts.Tahoma10                    ,Alignment.Center,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x03","43X",Fonts.Tahoma10                    ,Alignment.Right ,true ,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","37X",Fonts.Tahoma10                    ,Alignment.Right ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","5X" ,Fonts.Tahoma10                    ,Alignment.Left  ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x04","43X",Fonts.Tahoma10                    ,Alignment.Left  ,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

            // p21, p22 and p00 are set up alike with centred header columns, while the data styles
            // below align text left and numbers right.
            Rtf("p21","13X" ,Fonts.Arial8            ,Alignment.NotSet,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","28X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","33Z" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // The masks for the sixth to eighth columns carry two, three and two decimal places,
            // in line with quantity, price and value.
            Rtf("p21","#####0.00"                    ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","##### ##0.000"                ,Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","######## ### ##0.00"           ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","10X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","#####"                        ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","#####"                        ,Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","15X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","9X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p21","19X" ,Fonts.Arial8            ,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
                            
            Rtf("p22","13X" ,Fonts.Arial8            ,Alignment.NotSet,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","28X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","33Z" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","#####0.00"                    ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","##### ##0.000"                ,Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","######## ### ##0.00"           ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","10X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","#####"                        ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","#####"                        ,Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","15X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","9X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p22","19X" ,Fonts.Arial8            ,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
                            
            Rtf("p00","13X" ,Fonts.Arial8            ,Alignment.NotSet,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","28X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","33Z" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","#####0.00"                    ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","##### ##0.000"                ,Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","######## ### ##0.00"           ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","10X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","3X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","#####"                        ,Fonts.Arial8,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","#####"                        ,Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","15X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","9X"  ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p00","19X" ,Fonts.Arial8            ,Alignment.Center,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);         
                            
            // p01 and p02 differ only in colour, black against maroon, and A01 alternates between
            // them.
            Rtf("p01","13X" ,Fonts.Arial8            ,Alignment.NotSet,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","3X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","28X" ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","30Y" ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","3X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","#####0.00"                    ,Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","##### ##0.000"                ,Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","######## ### ##0.00"           ,Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","10X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","3X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","#####"                        ,Fonts.Arial8,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","#####"                        ,Fonts.Arial8,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","15X" ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","9X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p01","19X" ,Fonts.Arial8            ,Alignment.Left  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);

            Rtf("p02","13X" ,Fonts.Arial8            ,Alignment.NotSet,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","3X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","28X" ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","30Y" ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","3X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","#####0.00"                    ,Fonts.Arial8,Alignment.Right ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","##### ##0.000"                ,Fonts.Arial8,Alignment.Right ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","######## ### ##0.00"           ,Fonts.Arial8,Alignment.Right ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","10X" ,Fonts.Arial8            ,Alignment.Center,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","3X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","#####"                        ,Fonts.Arial8,Alignment.Right ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","#####"                        ,Fonts.Arial8,Alignment.Right ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","15X" ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","9X"  ,Fonts.Arial8            ,Alignment.Left  ,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
            Rtf("p02","19X" ,Fonts.Arial8            ,Alignment.Left  ,true ,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);

            // p03 and p04 share a bold Tahoma layout and differ only in colour; A02 prints
            // subtotals in p03 and A00 prints the grand total in p04.
            Rtf("p03","13X" ,Fonts.Tahoma8Bold       ,Alignment.NotSet,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","3X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","24X" ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","25Z" ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","3X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","#####0.00"                    ,Fonts.Tahoma8Bold,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","#### ##0.000"                 ,Fonts.Tahoma8Bold,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","##### ### ##0.00"             ,Fonts.Tahoma8Bold,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","10X" ,Fonts.Tahoma8Bold       ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","3X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","#####"                        ,Fonts.Tahoma8Bold,Alignment.Right ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","#####"                        ,Fonts.Tahoma8Bold,Alignment.Right ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","12X" ,Fonts.Tahoma8Bold       ,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","9X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
            Rtf("p03","19X" ,Fonts.Tahoma8Bold       ,Alignment.Left  ,true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
                
            Rtf("p04","13X" ,Fonts.Tahoma8Bold       ,Alignment.NotSet,true ,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","3X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","24X" ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","25Z" ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","3X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","#####0.00"                    ,Fonts.Tahoma8Bold,Alignment.Right ,true ,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","#### ##0.000"                 ,Fonts.Tahoma8Bold,Alignment.Right ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","##### ### ##0.00"             ,Fonts.Tahoma8Bold,Alignment.Right ,true ,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","10X" ,Fonts.Tahoma8Bold       ,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","3X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","#####"                        ,Fonts.Tahoma8Bold,Alignment.Right ,true ,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","#####"                        ,Fonts.Tahoma8Bold,Alignment.Right ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","12X" ,Fonts.Tahoma8Bold       ,Alignment.Center,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","9X"  ,Fonts.Tahoma8Bold       ,Alignment.Left  ,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
            Rtf("p04","19X" ,Fonts.Tahoma8Bold       ,Alignment.Left  ,true ,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);

            MarginesInit(1,5,5,2);
            Orientacja(true);
            Skala(100,100);

            SeparatorBeforeFirstColumn("x04", false);

            FormatRow   ("x01",4,  0, 5,4, 2, Fonts.CourierNew10,       KnownColor.DarkSlateGray );
            TopBorder   ("x01",0,3,1,4,       KnownColor.DarkSlateGray );
            BottomBorder("x01",0,3,1,2,0,     KnownColor.DarkSlateGray );

            FormatRow   ("x02",0,  0, 5,0, 0, Fonts.CourierNew10,       KnownColor.DarkSlateGray );
            FormatRow   ("x03",0,  0, 5,0, 0, Fonts.CourierNew10,       KnownColor.DarkSlateGray );
            FormatRow   ("x04",1,  0, 5,0, 2, Fonts.CourierNew10,       KnownColor.DarkSlateGray );
            BottomBorder("x04",0,3,1,2,0,    KnownColor.DarkSlateGray );
            
            FormatRow   ("p21", 2,  0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow   ("p22", 1,  0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow   ("p01", 0,  0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black );
            FormatRow   ("p02", 0,  0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black );
            FormatRow   ("p03", 4,  0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );
            FormatRow   ("p04", 4,  0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );

            // Borders are set for each printed p style, with the header and total rows passing 2
            // where the alternating data rows pass 1.
            TopBorder   ("p21", 0, 15, 1,2,  KnownColor.Black );
            BottomBorder("p21", 0, 15, 1,2,0,KnownColor.Black );
            TopBorder   ("p22", 0, 15, 1,2,  KnownColor.Black );
            BottomBorder("p22", 0, 15, 1,2,0,KnownColor.Black );
            TopBorder   ("p01", 0, 15, 1,1,  KnownColor.Black );
            BottomBorder("p01", 0, 15, 1,1,0,KnownColor.Black );
            TopBorder   ("p02", 0, 15, 1,1,  KnownColor.Black );
            BottomBorder("p02", 0, 15, 1,1,0,KnownColor.Black );
            TopBorder   ("p03", 0, 15, 1,2,  KnownColor.Black );
            BottomBorder("p03", 0, 15, 1,2,0,KnownColor.Black );
            TopBorder   ("p04", 0, 15, 1,2,  KnownColor.Black );
            BottomBorder("p04", 0, 15, 1,2,0,KnownColor.Black );
	    }
    }
}
