/*
 * Reads a date range, amount, kind and currency symbol from the report's values, filling empty
 * dates with the current date and mapping the kind label to a one-letter code. It then queries the
 * day count between the dates and calls either iksys.kwoods or, for the "EBC" kind, iksys.kwoodsw
 * with a currency id looked up by symbol. Both results are drawn on the report.
 */
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Imaging;
using QualaTro.Algor;
namespace QualaTro.Report.F1.Kalkulator
{
      public class BFP07O : ReportBase
      {
//--------
             public void A00()
             {
p1 = 0;
p2 = "";
p3 = "";
p4 = 0;
d = DataNowD();
p1 = id_users_mc;
string data_od = GetValue("data_od");
string data_do = GetValue("data_do");
string kwota = GetValue("kwota");
string rodzaj = GetValue("rodzaj");
string symbw = GetValue("symbw");


// With both dates empty, both become today and the day count is 0.
if (IsEmpty(data_od)) { data_od = d; }
if (IsEmpty(data_do)) { data_do = d; }

// Unmatched non-empty labels pass through unchanged; only an empty one falls back to "u".
if (rodzaj == "Ustawowe") { rodzaj = "u"; }
if (rodzaj == "Budżetowe") { rodzaj = "b"; }
if (rodzaj == "EBC") { rodzaj = "e"; }
if (IsEmpty(rodzaj)) { rodzaj = "u"; }

if (IsEmpty(symbw)) { symbw = ""; }



   // Date subtraction yields whole days: from the 1st to the 31st of a month gives 30, read as
   // x9[0].
   SqlSetCommand(@" SELECT :data_do::date - :data_od::date ");
   SqlAddParameter("data_od", data_od);
   SqlAddParameter("data_do", data_do);
   SqlOpenQuery();
   dynamic[] x9 = ReadSelect();



if (rodzaj != "e")
{  SqlSetCommand(@" SELECT iksys.kwoods(:data_od::date,:data_do::date,:kwota::numeric,:rodzaj::varchar ) ");
   SqlAddParameter("data_od", data_od);
   SqlAddParameter("data_do", data_do);
   SqlAddParameterT<decimal>("kwota", ToDecimal(kwota) );
   SqlAddParameter("rodzaj", rodzaj);
}


else
{
 
   // Without a symbol the report stops here with a message and draws nothing.
   if (symbw == "")
   {
      ShowM("Brak symbolu waluty.");
      return;
   }
   
   SqlSetCommand(@" SELECT id FROM ks_waluta WHERE symbw=:_symbw ");
   SqlAddParameter("_symbw", symbw);
   SqlOpenQuery();
   dynamic[] x6 = ReadSelect();

  SqlSetCommand(@" SELECT iksys.kwoodsw(:data_od::date,:data_do::date,:kwota::numeric,-1::numeric,:_id_ks_waluta::bigint ) ");
   SqlAddParameter("data_od", data_od);
   SqlAddParameter("data_do", data_do);
   SqlAddParameterT<decimal>("kwota", ToDecimal(kwota));
   SqlAddParameter("rodzaj", rodzaj);
   SqlAddParameter("_id_ks_waluta", x6[0] );

}

   
   // Runs whichever command the branch above prepared.
   SqlOpenQuery();
   Dane = ReadSelect();



font3a=Tabl("Verdana", 12 , FontStyle.Bold );
string kolor = "100;0;0"; 
DrawString( ToString(x9[ 0 ]),    "font3a" , kolor,   130 , 270 );

// Two decimals are always shown, so 12.5 prints as "12.50".
DrawString( Format(Dane[0], "##0.00"              ),    "font3a" , kolor,   350 , 270 );

 }

//---------
           public override void  Init()
           {
             }
//------------------------------------------------
             public BFP07O()
             {
             }
//------------------------------------------------
      }
}
