/*
 * Builds a returnable-packaging settlement per customer and item. It sums quantities from stock
 * document lines whose document type matches one of three patterns (the R, Z and W columns) and
 * derives N = R - Z - W. A00 turns the analytic option into a bool, sets the regex patterns and a
 * NIP sentinel, then calls RunAlgor(raportShort,90) and Header(raportShort,91) and passes sort and
 * accumulation tables to SqlSorti. A90 runs two PostgreSQL queries that share filters and a
 * customer_item text key. The per-line query goes into table 5 and the aggregated query becomes
 * query 0. A01 prints one aggregated row, a customer heading when the NIP changes and, in analytic
 * mode, the matching detail lines.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Linq;
namespace QualaTro.Report.M1.MgOpakowania
{
/// <summary>
/// The pattern fields are read only in A90, so they must be set before its queries are bound. A01
/// also depends on the value A00 puts in nip.
/// </summary>
public class MGOPAKOWANIA :ReportBase
{
/// <summary>
/// These hold regex patterns, not values. They are matched with the PostgreSQL operator ~ against
/// slin.indek and velsavik.typdo, and A00 sets them before the queries in A90 run.
/// </summary>
object indO; object typR;object typW;object typZ;
            /// <summary>
            /// The two queries use the same joins and filters. The first keeps each document line
            /// with its warehouse, type, number, date and line number. The second groups by
            /// contractor person and item and sums. Each CASE puts a line's quantity into i_sumR,
            /// i_sumZ or i_sumW by which pattern its typdo matches, and i_sumN is R minus Z minus
            /// W. For example, 100 issued, 30 returned and 20 sold leaves 50 with the customer. The
            /// WHERE requires at least one type match, so every line counts in at least one column.
            /// </summary>
            public void A90(){//--SEKCJE
 //SEKCJE
//++SEKCJA POCZATEK SEKCJA SQL
 string cS;cS=@"
                         select kon.id::text||'_'||slin.id::text as kon_slin, poz_id,
                                slin.indek,
                                x.magazyn, x.typdo, x.numer, x.data, x.lporz,
                                jm.jmiar,
                                x.i_sumR,x.i_sumZ,x.i_sumW, x.i_sumR-x.i_sumZ-x.i_sumW as i_sumN
                         from (
                                SELECT d.id_kontr_perso,
                                       poz.id_mg_slin,
                                       case when velsavik.typdo~:typR then poz.ilosc else 0.000 end as i_sumR,
                                       case when velsavik.typdo~:typZ then poz.ilosc else 0.000 end as i_sumZ,
                                       case when velsavik.typdo~:typW then poz.ilosc else 0.000 end as i_sumW,
                                       poz.id as poz_id,
                                       mag.magazyn,
            	                      velsavik.typdo,
            	                      d.numer,
            	                      d.data,
            	                      poz.lporz
             	               FROM mg_velsavik_pozycje poz
             	               JOIN mg_slin slin         ON poz.id_mg_slin = slin.id
                                left join mg_velsavik d        on d.id=poz.id_mg_velsavik
                                left join mg_dowody velsavik   on velsavik.id=d.id_mg_dowody
                                left join mg_magazyny mag on mag.id=d.id_mg_magazyny
                                left join kontr_perso kp  on kp.id=d.id_kontr_perso and kp.kp='K'
                                left join kontr kon       on kon.id=kp.id_kontr
                                WHERE d.id_kontr_perso is not null
                                      and slin.indek~:indO
                                      and ( velsavik.typdo~:typR or velsavik.typdo~:typZ or velsavik.typdo~:typW )
                                order by  velsavik.typdo, d.numer, poz.lporz
                              ) x
                         left join kontr_perso kp on kp.id=x.id_kontr_perso and kp.kp='K'
                         left join kontr kon on kon.id=kp.id_kontr
                         left join mg_slin slin ON slin.id = x.id_mg_slin
                         left join mg_jmiar jm on jm.id=slin.id_mg_jmiar
                         order by kon_slin,poz_id
                        ";
             //jesli w sekcji wybrano// Warunki whereAnd nowe sekcja 
             if (WarSelekt!="")cS=Replace(cS,"WHERE","WHERE "+WarSelekt+" AND ");
   // When WarSelekt is set, it is inserted right after the inner subquery's uppercase WHERE, ahead
   // of the fixed filters. Any column it names must therefore resolve against the tables joined
   // inside the subquery (poz, slin, d, velsavik, mag, kp, kon). The outer query has no WHERE of
   // its own.
   SqlSetCommand(cS,0);
// These bind the :typR, :typZ, :typW and :indO placeholders used in the text, after the command is
// set and before the query is opened. The values are regexes matched with ~. For example, indO
// "^6" keeps an indek such as "6001" but not "16", because ^ anchors the match at the start.
SqlAddParameter("typR",typR);SqlAddParameter("typZ",typZ);SqlAddParameter("typW",typW);SqlAddParameter("indO",indO);
  //--SEKCJA KONIEC SEKCJA SQL- nowy wykaz tytulu sekcji
SqlOpenQuery(5);
 // Loads the per-line query into table 5 under key "A" so A01 can print a customer's lines with
 // DTVDru("A"+t[0]). This works only if the first column of each row is kon_slin, the customer id
 // and the item id joined as text, the same key the summary query builds. If either query changes
 // how that key is built, the detail lines no longer match their summary row. The two ids are
 // joined with a separator, so different id pairs give different keys, for example customer 1
 // with item 23 gives "1_23" and customer 12 with item 3 gives "12_3".
 DTVSqlLoad(5,"A",0,1);//tab,idx,spr n reports

  //--SEKCJA KONIEC SEKCJA SQL- nowy wykaz tytulu sekcji
//++SEKCJA POCZATEK SEKCJA SQL
 cS=@"
                          select kon.id::text||'_'||slin.id::text as kon_slin,
                                 kon.nazwa1,kon.miejsce,kon.nip,
                                 slin.indek,slin.nazwa,jm.jmiar,
                                 x.i_sumR,x.i_sumZ,x.i_sumW, x.i_sumR-x.i_sumZ-x.i_sumW as i_sumN
                          from (
                                 SELECT d.id_kontr_perso,
                                        poz.id_mg_slin,
                                        sum(case when velsavik.typdo~:typR then poz.ilosc else 0.000 end) as i_sumR,
                                        sum(case when velsavik.typdo~:typZ then poz.ilosc else 0.000 end) as i_sumZ,
                                        sum(case when velsavik.typdo~:typW then poz.ilosc else 0.000 end) as i_sumW
                            	  FROM mg_velsavik_pozycje poz
             	                JOIN mg_slin slin ON poz.id_mg_slin = slin.id
                                 left join mg_velsavik d on d.id=poz.id_mg_velsavik
                                 left join mg_dowody velsavik   on velsavik.id=d.id_mg_dowody
                                 left join mg_magazyny mag on mag.id=d.id_mg_magazyny
                                 left join kontr_perso kp on kp.id=d.id_kontr_perso and kp.kp='K'
                                 left join kontr kon on kon.id=kp.id_kontr
                                 WHERE d.id_kontr_perso is not null
                                       and slin.indek~:indO
                                       and ( velsavik.typdo~:typR or velsavik.typdo~:typZ or velsavik.typdo~:typW )
                                 group by d.id_kontr_perso, poz.id_mg_slin
                               ) x
                          left join kontr_perso kp on kp.id=x.id_kontr_perso and kp.kp='K'
                          left join kontr kon on kon.id=kp.id_kontr
                          left join mg_slin slin ON slin.id = x.id_mg_slin
                          left join mg_jmiar jm on jm.id=slin.id_mg_jmiar
                          order by kon.nazwa1,slin.indek
                       ";
             //jesli w sekcji wybrano// Warunki whereAnd nowe sekcja 
             if (WarSelekt!="")cS=Replace(cS,"WHERE","WHERE "+WarSelekt+" AND ");
   // The aggregated query is ordered by customer name, then item index, so all items of one
   // customer arrive together, which the NIP break in A01 needs. Its column positions are what A01
   // reads: t[0] key, t[1] name, t[2] place, t[3] NIP, t[4] index, t[5] item name, t[6] unit, t[7]
   // to t[10] the R, Z, W and N quantities. Adding or moving a column shifts every one of these
   // indexes.
   SqlSetCommand(cS,0);
// The second command uses the same four placeholders, so they are bound again with the same
// pattern values. Both queries therefore filter identically, and every summary row can find its
// detail lines.
SqlAddParameter("typR",typR);SqlAddParameter("typZ",typZ);SqlAddParameter("typW",typW);SqlAddParameter("indO",indO);
  //--SEKCJA KONIEC SEKCJA SQL- nowy wykaz tytulu sekcji
 SqlOpenQuery(0);
                }///////// SEKCJE
      /// <summary>
      /// Sets the report title and flags, writes the two month and year pairs (the a and b calendar
      /// fields) into the title lines through MiesiacRok, and runs NAGLOWEK0. It then prints the
      /// column headings, whose shape depends on the analytic flag.
      /// </summary>
      public void A91(){
            raport_strona=true;raport_move=true;
            //opis
            raport_nazwa="Rozliczenie opakowań";raport_selekcja=true;
            raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);raport_nazwa_rm2=MiesiacRok(mcKalb,rokKalb);
            RunAlgor("NAGLOWEK0" ,0);
            //---Naglowki
            selekcja=false;
            // With detail lines on, an extra p22 row labels the Mg, Typ, Nr, Data, Lp and Jm cells
            // that detail lines fill. Without them, two rows cover only customer, index, name,
            // unit and the four quantities.
            if(ToBool(analit))
            {
              DruP(new string[]{"p21","Kontrahent ","","","","","","","","","","","",""});
              DruP(new string[]{"p22","  ","      ","Mg","Typ", "Nr","Data","Lp ","Jm","  Ilość  ","  Ilość  ","  Ilość  ","  Ilość "});
              // The four quantity headings, in order wydana, zwrócona, sprzedana and stan u
              // kontr., correspond to i_sumR, i_sumZ, i_sumW and i_sumN from A90.
              DruP(new string[]{"p23","  ","Indeks","  ","   ","Nazwa"," ","   ","  ","  wydana ", " zwrócona","sprzedana","  stan u kontr."});
            }
            else{
              DruP(new string[]{"p21","Kontrahent","      ","","","","","","  ","  Ilość  ","  Ilość  ","  Ilość  ","  Ilość "});
              DruP(new string[]{"p23","  ","Indeks","  ","   ","Nazwa"," ","  ","Jm","  wydana ", " zwrócona","sprzedana","  stan u kontr."});
            }
}      public void A00(){
            // Turns the form value into a bool: empty becomes false, and anything IsEmpty does not
            // treat as empty becomes true. A01 then tests analit directly, and A91 reads it
            // through ToBool.
            analit=(IsEmpty(analit)?0:1)!=0;

  // PostgreSQL regexes anchored with ^. The three type prefixes differ at their third character
  // (R, Z, W), so with these values a document type can match only one of the quantity columns.
  // These must be assigned before the RunAlgor call below, since A90 binds them as parameters.
  indO="^6";typR="^OPRoz"; typZ="^OPZwr";  typW="^OPWz"; 
          // A01 keeps the last printed NIP in nip. Starting it at this sentinel makes the first
          // row's NIP compare as different, so the first customer heading is printed.
          selekcja=true;nip="><><";// musi by jakas wartosc dla poneselek
          RunAlgor(raportShort,90); // to jest algorytm parametrow
            Header(raportShort,91);//wstawienie naglowka- tytulu, filtrow, dat, par   && nowa strona
            //==============================
            TOrder=Tabl(1,4);//,4);= kol. ze stringa   (,4) = Np=0 w stringu 
            TKumul=Tabl(3,0);//,4);= kol. ze stringa   (,4) = Np=0 w stringu 
 SqlSorti("t",TOrder,TKumul);
}

  /// <summary>
  /// Prints one row of the aggregated query held in t. It emits a customer heading on a NIP change,
  /// optionally the detail lines for this customer and item, and then the item's summary line.
  /// </summary>
  public void A01()  {
      // The break compares only the NIP. For rows with NIPs A, A, B, a heading prints before the
      // first and the third. Two adjacent customers with the same NIP share one heading, because
      // their rows follow each other in name order.
      if(nip!=t[3])
      {
        nip=t[3];
        // The whole heading text (NIP, name and place from t[3], t[1] and t[2], separated by two
        // spaces) goes into the first cell of p01. The remaining cells are passed empty.
        DruP("p01",t[3]+"  "+t[1]+"  "+t[2],"","","","","","","","","","","","");
      }

            // In analytic mode the detail lines print before the item's summary line, so each
            // item's documents appear above its totals.
            if(analit)
            {
              LineMove(2,1);
              // TP names the columns of the table-5 detail rows that fill the p03 cells. DTVDru
              // receives it by the name "TP", so it must be assigned before that call.
              TP=Tabl(4,-1,5,6,7,8,9,10,11,12,13,-1);
              // The lookup key is "A" plus the summary key. For example, summary key "1_23"
              // selects the detail rows that DTVSqlLoad stored for customer 1 and item 23.
              DTVDru("A"+t[0],"p03","TP");
            }
            // The twelve values match the twelve p02 cells defined in Init: index in the first
            // cell, item name in the third, unit in the eighth, and the R, Z, W and N quantities
            // in the last four, which carry the numeric mask.
            DruP("p02",t[4],"",t[5],"","","","",t[6],t[7],t[8],t[9],t[10]);
  }
          /// <summary>
          /// Declares the selection form. The shared style and size variables set first are passed
          /// to every WARS call. Changing one of them here changes all fields, and changing it
          /// between two calls affects only the fields after it.
          /// </summary>
          public void A99(){
            choiceList="";dropDownStyle=0;maskEdit="";widocznosc=3;
  
  varName="sli";fieldName="indek";parName="kkk";
  maxLength=100;numLength=10;dotLength=0;
  foreColor="0;0;0";backColor1="230;232;222";backColor2="237;235;224";
  gradientStyle=0;
  oper="";equal="";lessThen="";greaterThen="";
  // d holds today's date as yyyy-MM-dd. It becomes the default value of the date field, paired
  // with the "<=" operator in the operator slot.
  d=DataNowS("yyyy-MM-dd");
  // The checkbox named analit is the value A00 converts to a bool and that decides whether A01
  // prints detail lines.
  WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"analit","","",1,"Drukować pozycje analityczne",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
  WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nip","nip","nip",1,"NIP kontrahenta",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
  WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"skrot","skrot","skrot",1,"Skrót kontrahenta",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
  // Choices come from mg_magazyny: v is the warehouse code, and k is the code plus a space plus
  // the name. coalesce keeps k non-null when the name is missing, giving for example "M1 " instead
  // of null.
  WARS("ComboBox",maxLength,numLength,dotLength,"select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn",dropDownStyle,"C","magazyn","magazyn","magazyn",1,"Magazyn",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
  WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"typdo","typdo","typdo",1,"Typ dowodu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
  WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"indek","indek","indek",1,"Indeks",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
  // This field gives the qualified column slin.nazwa, while the other text fields give bare column
  // names.
  WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwa","slin.nazwa","nazwa",1,"Nazwa asortymentu",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
  // This field passes widocznosc (set to 3 above) where the other fields pass 1, and it fills the
  // operator and value slots with "<=" and today's date.
  WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data","data",widocznosc,"Data dowodu  ( <=RRRR-MM-DD )",foreColor,backColor1,backColor2,gradientStyle,"<=",d,lessThen,greaterThen);
  ComboRokMc(true);ComboRokMc2(true); 
}public override void Init() { //Inicjacje formatowania
//++Formaty- kod generowany przez program 'Konwrep.exe'


Rtf("x00","37X",Fonts.Tahoma10,Alignment.L,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
// Each Rtf call adds a cell to the named row layout with a width or numeric mask, font, alignment,
// a flag and three colours. The x rows use Tahoma and DarkSlateGray, and the p rows use Arial and
// black.
Rtf("x00","5X",Fonts.Tahoma10,Alignment.L,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x00","43X",Fonts.Tahoma10,Alignment.L,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x01","37X",Fonts.Tahoma10,Alignment.C,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x01","5X",Fonts.Tahoma10,Alignment.C,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x01","43X",Fonts.Tahoma10,Alignment.C,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x02","37X",Fonts.Tahoma10,Alignment.R,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x02","5X",Fonts.Tahoma10,Alignment.C,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x02","43X",Fonts.Tahoma10,Alignment.L,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x03","37X",Fonts.Tahoma10,Alignment.R,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x03","5X",Fonts.Tahoma10,Alignment.C,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x03","43X",Fonts.Tahoma10,Alignment.R,true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x04","37X",Fonts.Tahoma10,Alignment.R,false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x04","5X",Fonts.Tahoma10,Alignment.L,false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
Rtf("x04","43X",Fonts.Tahoma10,Alignment.L,false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray,System.Drawing.KnownColor.White);
// p21, p22 and p23 are the heading rows printed by A91. Each defines twelve cells here, with the
// last four sized for the quantity columns.
Rtf("p21","1X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","10X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","3X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","4X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","6X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","8X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","5X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","4X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","14X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p21","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","1X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","10X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","3X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","4X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","6X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","8X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","5X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","4X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","14X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p22","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","1X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","10X",Fonts.Arial9,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","3X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","4X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","6X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","8X",Fonts.Arial9,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","5X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","4X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","14X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p23","13X",Fonts.Arial9,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
// p00 defines a twelve-cell layout in Arial 8 whose right-aligned last four cells line up with the
// quantity columns of the other rows.
Rtf("p00","1X",Fonts.Arial8,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","10X",Fonts.Arial8,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","3X",Fonts.Arial8,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","4X",Fonts.Arial8,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","6X",Fonts.Arial8,Alignment.C,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","8X",Fonts.Arial8,Alignment.C,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","5X",Fonts.Arial8,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","4X",Fonts.Arial8,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","13X",Fonts.Arial8,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","13X",Fonts.Arial8,Alignment.R,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","14X",Fonts.Arial8,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p00","13X",Fonts.Arial8,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
// p01 is the customer heading row printed by A01. Its first cell uses Arial8Bold and receives the
// combined NIP, name and place text.
Rtf("p01","1X",Fonts.Arial8Bold,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","10X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","3X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","4X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","6X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","8X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","5X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","4X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
// The last four p01 cells use the same numeric mask as the quantity cells of p02 and p03, so any
// value printed there lines up with them.
Rtf("p01","#### ### ###.##",Fonts.Arial9,Alignment.R,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","#### ### ###.##",Fonts.Arial9,Alignment.R,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","#### ### ###.##",Fonts.Arial9,Alignment.R,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p01","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
// p02 is the per-item summary row. Its cells are listed in the order of the values A01 passes, so
// adding a value there needs a matching Rtf call here.
Rtf("p02","1X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","10X",Fonts.Arial9,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","3X",Fonts.Arial8,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","4X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","6X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","8X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","5X",Fonts.Arial9,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","4X",Fonts.Arial9,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p02","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
// p03 is the layout DTVDru uses for detail lines. Its fifth and seventh cells carry numeric masks,
// and its last four cells use the quantity mask.
Rtf("p03","1X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","10X",Fonts.Arial9,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","3X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","4X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","#######",Fonts.Arial9,Alignment.R,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","8X",Fonts.Arial9,Alignment.L,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","######",Fonts.Arial9,Alignment.R,false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","4X",Fonts.Arial9,Alignment.L,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
Rtf("p03","#### ### ###.##",Fonts.Arial9,Alignment.R,true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
 #region wysr
Rozmiar(0,0);
Orientacja(false);
Podajnik(1);
Skala(100,100);
SeparatorBeforeFirstColumn("x04",false);
// FormatRow and the border calls refer to rows by the same names as the Rtf calls. Renaming a row
// therefore means changing it here, in the Rtf calls and in the DruP or DTVDru calls that print
// it.
FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
TopBorder("x01",0,3,1,4,System.Drawing.KnownColor.DarkSlateGray);
BottomBorder("x01",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
BottomBorder("x04",0,3,1,2,0,System.Drawing.KnownColor.DarkSlateGray);
// The three heading rows get their row formatting first and their top and bottom borders after,
// each keyed by row name.
FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
FormatRow("p22",0,0,0,1,1,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
FormatRow("p23",1,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
TopBorder("p21",0,12,0,2,System.Drawing.KnownColor.Black);
BottomBorder("p21",0,12,0,2,0,System.Drawing.KnownColor.Black);
TopBorder("p22",0,12,0,2,System.Drawing.KnownColor.Black);
BottomBorder("p22",0,12,0,2,0,System.Drawing.KnownColor.Black);
TopBorder("p23",0,12,0,2,System.Drawing.KnownColor.Black);
BottomBorder("p23",0,12,0,2,0,System.Drawing.KnownColor.Black);
FormatRow("p01",0,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
FormatRow("p03",4,0,0,4,4,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
TopBorder("p01",0,0,0,2,System.Drawing.KnownColor.Black);
BottomBorder("p01",0,12,0,2,0,System.Drawing.KnownColor.Black);
TopBorder("p02",0,12,0,2,System.Drawing.KnownColor.Black);
BottomBorder("p02",0,12,0,2,0,System.Drawing.KnownColor.Black);
// p03 detail rows get their own top and bottom border settings, separate from the p01 and p02 rows
// printed around them.
TopBorder("p03",0,12,1,4,System.Drawing.KnownColor.Black);
BottomBorder("p03",0,12,1,4,15,System.Drawing.KnownColor.Black);  
#endregion wys
} //--Formaty - koniec }}
    }
}
