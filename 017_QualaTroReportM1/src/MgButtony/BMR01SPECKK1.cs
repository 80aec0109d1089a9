/*
 * Prints barcode labels. A00 takes the selected grid row ids, or the current record's id when no
 * row is selected, and A90 opens a query that returns one row for each barcode of the item on each
 * of those rows. A01 draws one label from the current row t. The flag fl, shared by A00 and A01,
 * starts a new page before every label except the first.
 */
namespace QualaTro.Report.M1.MgButtony
{
    using System;
    using QualaTro.Algor;
    using System.Xml.Serialization;
    using System.Text.RegularExpressions;
    /// <summary>
    /// Wydruk etykiet z kodami kreskowymi
    /// </summary>
    public class BMR01SPECKK1 : ReportBase
    {
        public  void  A90()
    {
 // Only digits and commas are kept in the id list, so "12, 7;x" becomes "12,7". The location is
 // place and description when place is set, otherwise rack, sector and shelf joined by dashes.
 s1 = (" SELECT kk.kod_kreskowy,\n            \t\t\t   sl.indek,\n            \t\t\t   substring(coalesce(sl.nazwa,'') for 70),\n            \t\t\t   case when coalesce(lok.miejsce,'')<>'' then (lok.miejsce ||coalesce(' - '||lok.opis,''))\n            \t\t  \t        else coalesce(lok.regal||'-','')||''||coalesce(lok.sektor||'-','')||''||coalesce(lok.polka,'')\n            \t\t \t   end,\n            \t\t\t   coalesce(indek_eto,''),\n            \t\t\t   coalesce(produkcja.projekt_numer(d.id_projekt),'')\n            \t\tFROM mg_velsavik_pozycje p\n            \t\tleft join mg_slin sl on sl.id=p.id_mg_slin\n            \t\tjoin  mg_kody_kreskowe kk on  sl.id = kk.id_mg_slin\n            \t\tLEFT JOIN mg_lokalizacja lok ON lok.id = sl.id_mg_lokalizacja\n            \t\tleft join mg_velsavik d on d.id= p.id_mg_velsavik\n            \t\tWHERE p.id in (" +  Regex.Replace( System.Convert.ToString( st ), "[^0-9,]", "" ) ) + ")\n            \t\tORDER BY p.id " ; SqlSetCommand(this, s1); SqlOpenQuery( 0);}    public  void  A00()
         {
 st = GridSelRow();
 if (   IsEmpty  (  st  )     )
{ 
 // Falls back to the current record's id.
 T = ReadField( "id" )  ;
 st = ToString( T[0] );
}

 if (   IsEmpty  (  st  )     ) return;
 // Reset so the first label does not open a new page.
 fl = false;
 raport =  "BMR01SPECKK1" ;
 A90();
 TOrder = Tabl( 0);
 TKumul = Tabl( 0);
 SqlSorti( this,  "t"  ,  TOrder ,  TKumul );
     }

    public  void  A01()
    {
  if (  fl ) {  NowaStrona (); fl = true;}
                if ( !IsEmpty( t[0] ) )
  {
               // The barcode is drawn only when the barcode column is not empty.
               Draw ( "BAR"  ,  "0039"  ,  ToString( t[0] ) , 5,5,45,15 );
               Draw ( "BOX"  ,  5,18,  35  ,  3 , 255,255,255 );
  }
               // Centres text on x 27.5 by subtracting half its measured width, so a width of 20
               // gives x 17.5.
               x = 27.5 - ToInt( LengthText( t[1] ,  "Verdana" ,  8 , 1) / 2.0 ) ; 
               Draw ( "STR" ,  t[1] ,  "Verdana" ,  8 , 1 ,  0 , 0 , 0 , 
              x  ,  19 , 0);
  // Names narrower than 60 are centred on one line. Longer names go to DrawY at x 5 with 60 as its
  // last argument.
  if ( ToInt( LengthText( t[2] ,  "Courier New" ,  8 , 1) )  < 60)
  {
   x = 27.5 - ToInt( LengthText( t[2] ,  "Courier New" ,  8 , 1) / 2.0 ) ; 
               Draw ( "STR" ,  t[2] ,  "Courier New" ,  8 , 1 ,  0 , 0 , 0 , 
              x  ,  23 , 0);
  }
else
  {
               DrawY ( "STR" ,  t[2] ,  "Courier New" ,  9 , 1 ,  0 , 0 , 0 , 
              5  ,  23, 0,0,0,60);
  }
   x = 27.5 - ToInt( LengthText( t[3] ,  "Verdana" ,  8 , 1) / 2.0 ) ; 
             Draw ( "STR" ,  t[3] ,  "Verdana" ,  8 , 1 ,  0 , 0 , 0 , 
              x  ,  32 , 0);
  
   x = 27.5 - ToInt( LengthText( t[4] ,  "Verdana" ,  8 , 1) / 2.0 ) ; 
             Draw ( "STR" ,  t[4] ,  "Verdana" ,  8 , 1 ,  0 , 0 , 0 , 
              x  ,  35 , 0);
         // Set after drawing, so A01 starts a new page before the next label.
         fl = true;}

    public override void Init()
    {
    }
};}
