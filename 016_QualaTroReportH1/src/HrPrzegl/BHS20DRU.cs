/*
 * Builds a configurable column report from a chosen view. A00 reads the view and resolves the
 * filter and base query through database functions. It requests step 89 before opening the main
 * query and step 91 after, then hands sorting to SqlSorti. A89 builds row layouts from
 * comma-separated format, title and width settings, and A91 prints the title, an optional
 * parameter block and the column titles. A01 prints each row with a running number, and Init
 * defines the parameter rows x00–x04. The methods share state through inherited fields such as
 * maxkol, TNazAA, lp, druk_sel and WID.
 */
using System.Linq;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPrzegl {
  public class BHS20DRU: Algor.ReportBase {
 /// <summary>
 /// Extra SQL text placed after c_join in the main query; set to an empty string when the lookup
 /// finds nothing.
 /// </summary>
 private object dod_sel;

 public void A89() {
  c = ",";
  // Both layouts start with one cell for the ordinal "Lp" column; each loop pass then appends one
  // cell per configured column.
  rtf1 = "|6####|";
  rtf0 = "|6####|";
  TNazAA = Tabl("" +"Lp" +"");
  // Count of comma-separated entries in c_format; c_tytul and c_lenpola are split by the same
  // index, so they need at least as many entries.
  maxkol = SplitCount(c_format, c);

  for(int i = 0 
     ; i < maxkol
     ; i++ )
  {
   rtf1 = rtf1 + Split(c_format, c, i) + "|";
   TNazAA = TablAdd(TNazAA, Split(c_tytul, c, i));
   // The width cell is "4YXX" padded with X to the width from c_lenpola, e.g. width 8 gives
   // "4YXXXXXX|".
   rtf0 = rtf0 + PadRight("4YXX", ToInt(Split(c_lenpola, c, i)), "X") + "|";
  }
  // The p21 and p22 layout is the width layout with every 4 and 6 turned into 5.
  rtf2 = rtf0;
  rtf2 = Replace(rtf2, "4" , "5");
  rtf2 = Replace(rtf2, "6" , "5");
  Rtf("p21", rtf2);
  Rtf("p00", rtf0);
  Rtf("p01", rtf1);
  Rtf("p22", rtf2);
  // Plus one covers the ordinal column added before the loop, so borders and fonts reach every
  // cell.
  maxkol = maxkol + 1;
  FormatRow("p21", 1, 0, 0, 1, 0); FormatRow("p22", 2, 0, 0, 1, 0);
  TopBorder("p21", 0, maxkol, 1, 1);
  BottomBorder("p21", 0, maxkol, 1, 1);
  FormatRow("p01", 1, 0, 0, 2, 2);
  TopBorder("p01", 0, maxkol, 1, 4);
  BottomBorder("p01", 0, maxkol, 1, 2);


  for(int i = 0
    ; i < maxkol
    ; i++ )
   {
    FontColumn("p21", i, "Tahoma", 10, 1);
    FontColumn("p01", i, "Tahoma", 9, 0);
    FontColumn("p00", i, "Tahoma", 10, 0);
   }
  // The upper-case rows reuse the same layouts but get zero as the first FormatRow argument.
  Rtf("P21", rtf2);
  Rtf("P00", rtf0);
  Rtf("P01", rtf1);
  // Recomputed, so the upper-case row formats use the configured count plus one, like the lower-case ones.
  maxkol = SplitCount(c_format, c) + 1;
  FormatRow("P21", 0, 0, 0, 1, 0); 
  TopBorder("P21", 0, maxkol, 1, 1);
  BottomBorder("P21", 0, maxkol, 1, 1);
  FormatRow("P01", 0, 0, 0, 2, 2);
  TopBorder("P01", 0, maxkol, 1, 4);
  BottomBorder("P01", 0, maxkol, 1, 2);


   for(int i = 0; i < maxkol; i++ )
    {
     FontColumn("P21", i, "Tahoma", 10, 1);
     FontColumn("P01", i, "Tahoma", 9, 0);
     FontColumn("P00", i, "Tahoma", 10, 0);
    }
  GetReportV();
  // The orientation read from p21 decides which page header A91 runs.
  orientacja = SetOrientation("p21");
 }


 public void A91() {

  // A non-empty toolbar title later replaces the dictionary description and its date suffix.
  _tytul = GetToolStripValue("HS20", "HS20_tytul");

   // Finds the view's description in the PRZEGL dictionary, matching the code joined with the
   // parameter, where a null parameter counts as empty.
   tyt = @" select p.opis  
                     from ka_slownik s
            	     left join ka_slownik_poz p on p.id_ka_slownik=s.id
            	     where s.kods='PRZEGL' and p.kods||coalesce(p.parametr,'')=:viewName
            			";
   SqlSetCommand(tyt);
   SqlAddParameter("viewName", GetToolStripValue("HS20", "HS20_cb_widok") );
   
   SqlOpenQuery(2, null);
   TYT = ReadSelect(2);
   tytul = TYT[0];

   if( !IsEmpty(HS20DATA) )
   {
    tytul = tytul + "\n na dzień " + Format(HS20DATA, "dd.MM.yyyy");
   }

   if( Length(_tytul) > 0)
   {
    tytul = _tytul;
   }

   // Literal backslash-n sequences in the configured title become real line breaks.
   tytul = Replace(tytul, "\\n", "\n");
   raport_strona = true;
   raport_move = true;
   raport_nazwa = tytul;
   if( orientacja == 1) RunAlgor("NAGLOWEK1", 0);
    else RunAlgor("NAGLOWEK0", 0);

   // A00 sets druk_sel and this block clears it, so the parameter block prints only on the first
   // call after A00.
   if(druk_sel)
    {
     nag_war=true;
     sel="select nazwa,opera,rowne from ka_przegladarka where widok::text=:widok and druk is not null and coalesce(opera,'')<>'' order by lp";
     SqlSetCommand(sel);
     SqlAddParameter("widok", ToString(WID[0]));
     SqlOpenQuery(5, null);
     object row;
     while(SqlRead(5, out row))
     {
      dynamic fsel2 = row;
      // nag_war makes the x01 caption print only before the first parameter row; with no rows
      // neither the caption nor the closing x04 row is printed.
      if(nag_war)
      {
       DruP("x01", "Parametry raportu", "O", "Wartość");
       nag_war = false;
      }
      DruP("x02", fsel2[0] , fsel2[1] , fsel2[2]);
     }
     if(!nag_war)
     {
      LineMove(-1, "x04");
      DruP("x04", "", "", "");
     }
    druk_sel=false; }

   LineMove(1, 3);
   DruP("p22");
   LineMove(-1, "p22");
   DruTY("p21", TNazAA);
 }

 public void A00() {

WID = ReadField("widok");
druk_sel = true;
  KadryPrzegl();

   // Without c_pola there is no column list, so nothing is queried or printed.
   b = IsVarNoEmpty("c_pola");
   if(!b)
   {
    return;
   }

   // Defaults: sort by nazwisko and filter " True ", which matches every row.
   b_order = IsVarNoEmpty("c_order");
   if(!b_order)
    {
     c_order = "nazwisko";
    }

   b_where = IsVarNoEmpty("WarSelekt");
   if(!b_where)
   {
    WarSelekt = " True ";
   }

   _widok = GetToolStripValue("HS20", "HS20_cb_widok");

   // A database function rewrites the filter for the selected view, and its result replaces
   // WarSelekt.
   SqlSetCommand(" SELECT kadry.ka_przegl_warselekt(:_where::text,:_widok::text) ");
   SqlAddParameter("_where", WarSelekt);
   SqlAddParameter("_widok", _widok);
   SqlOpenQuery();
   WS = ReadSelect();
   WarSelekt = WS[0];

   RunAlgor(raportShort, 89 );

   param = "";
   /* parametry */
   param = GetToolStripValue("HS20", "HS20_okresy_zatr");
   // A non-empty date overrides the employment-period toolbar value as the query parameter.
   if(!IsEmpty(HS20DATA))
   {
    param = HS20DATA;
   }

   // Joins the def_fun_par values of the view's printed columns that have var_ctrl 100 into one
   // string.
   sel=" select space_concat1(a2.def_fun_par) from ka_przegladarka p \tleft join iksys.a2 a2  on a2.mapping_name=p.mapping_name where widok::text=:widok and  a2.var_ctrl=100 and druk is not null " ;
   SqlSetCommand(sel);
   SqlAddParameter("widok", ToString(WID[0]));
   SqlOpenQuery();
   object[] dodSelRow = ReadSelect();
   if(IsSelect)
    {
      dod_sel = dodSelRow[0];
    }
   else
    {
     dod_sel =  "";
    }

 SqlSetCommand(" SELECT kadry.ka_przegl_select(:viewName::text, :param::" +
 "text ) ");
 SqlAddParameter("viewName", GetToolStripValue("HS20", "HS20_cb_widok") );
 SqlAddParameter("param", param );
 SqlOpenQuery();
 Tsel = ReadSelect();
 // Example: with c_pola "a,b" and the defaults this gives "select 1,a,b from ( base ) as x c_join
 // dod_sel WHERE True order by nazwisko". The constant 1 is the first column.
 s1 = " select 1," + c_pola  + " from ( " + Tsel[0] + " ) as x "+ c_join + "  "+dod_sel+" WHERE " +WarSelekt + " order by " + c_order + " ";
 // lp is reset here so the running number restarts for each run.
 SqlSetCommand(s1); SqlOpenQuery(); lp=0;

 Header(raportShort, 91 );

 // Empty order and accumulation tables are passed to SqlSorti.
 TOrder=Tabl(0) ;/* na potrzeby sortowania tabeli */
 TKumul=Tabl(0) ;
 SqlSorti("t",TOrder,TKumul);
}/*zakoncz A00*/




   public void A01() {

// lp is incremented before printing, so the first row is numbered 1.
lp=lp+1;
 t[0]=lp;
      DruTY("p01", t);
   }/*zakoncz A01*/



 public override void Init() {
   // Each x row has three cells of widths 37, 5 and 43, which take the three text values DruP
   // passes in A91.
   Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
   Rozmiar(0, 0);
   Orientacja(false);
   Podajnik(1);
   Skala(100, 100);
   SeparatorBeforeFirstColumn("x04", false);
   // Only x01 and x04 get borders, which frame the parameter rows x02 printed between them.
   FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
   BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
   FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

 }
  }

}
