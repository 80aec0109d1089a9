/*
 * Builds a summary of journal turnover for one year, month by month, and prints it as a paginated
 * table. The method that runs first in A00 loads the company row. A00 then uses the tenth column
 * of that row to choose between a group-wide query over every database and a query over the
 * current database only. It prints the header rows, sorts the result into the t1 row table and
 * lets A01 print each row. Init defines the row styles p00 to p23, the column widths and the
 * number formats that the header and data rows rely on. A99 prepares the year and month picker.
 * The numbers passed to RunAlgor and Header (90, 80, 81, 91) match the suffixes of methods in this
 * class.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
  public class DZIENNIKIZEST : ReportBase
{
  /// <summary>
  /// Makes sure the blank separator line before the group total rows is printed only once per run.
  /// A00 sets it back to false, so a second run of the report prints the separator again.
  /// </summary>
  private bool grupaOdstep = false;

  /// <summary>
  /// Loads the single company row into TFirma. A00 reads TFirma[9] (idoddz, the tenth selected
  /// column) to decide which query to run, so this must run before that check.
  /// </summary>
  public void A90()
{
 
	  // The value from Data() is bound as :d below and cast to timestamp, so it has to be a value
	  // PostgreSQL can read as a date.
	  d= Data();
	  
	  // The ninth column joins the place name, a literal ", dn. " and :d formatted as dd.mm.yyyy
	  // followed by " r.". For a place X and 5 March 2024 it yields "X, dn. 05.03.2024 r.".
	  SqlSetCommand ("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text || ', dn. '::text||to_char(:d::timestamp, 'dd.mm.yyyy r.'::text), idoddz "+	
	                              "FROM iksys.v_firma "					
                           );						
    SqlAddParameter("d", d);					
	SqlOpenQuery();
						
											;
    
	// Only row 0 is kept. If v_firma returned more than one row, the others would be ignored.
	TFirma = ReadSelect(0) ;

}


    /// <summary>
    /// Group-wide variant, run when TFirma[9] is "Z". The same per-month aggregate query is handed
    /// as text to iksys.select_do_baz three times, and the rows it returns are read as (baza text,
    /// a text[]). The UNION ALL has three parts: one row per database and month, then one "Grupa
    /// Firm" row per month summed across databases, then one "Grupa Firm" / "Razem" row summing
    /// every month of every database.
    /// </summary>
    public void A80()
{
 
	// Inside each $$ block the query packs its columns into a text array, because select_do_baz
	// returns a text[] per row. The outer query casts them back by position: a[1] month, a[2] and
	// a[3] the lowest and highest lp_dz, a[4] to a[7] the four turnover sums as numeric(16,2). The
	// four sums use the same rule in every part. Rows with poza_bil false go to the balance
	// columns and rows with poza_bil true go to the off-balance columns. Within each pair, opera 1
	// adds to Wn, opera 3 subtracts from Wn, opera 2 adds to Ma and opera 4 subtracts from Ma. For
	// example, a balance month holding opera 1 for 100.00 and opera 3 for 30.00 gives Wn 70.00.
	// Rows are kept only when ksiegi is 0, mc is between 1 and :mca, lp_dz is set and the joined
	// sl_sd code is not 'BO'. The middle part groups by a[1] as text and orders by a[1]::int, so
	// its months sort numerically (2 before 10).
	s_dok = 
	@"
    
select * from (
select :roka::text as rok, baza, a[1]::text as mc, a[2]::int as od_lp_dz,a[3]::int as do_lp_dz, 
       a[4]::numeric(16,2) as obr_bilans_wn, a[5]::numeric(16,2) as obr_bilans_ma, a[6]::numeric(16,2) as obr_pozabil_wn, a[7]::numeric(16,2) as obr_pozabil_ma
       
from iksys.select_do_baz($$ 
      select array[ mc::text, lp_dz_min::text, lp_dz_max::text,  sum_kw_wn_f::text, sum_kw_ma_f::text, sum_kw_wn_t::text, sum_kw_ma_t::text ] as a
      from (
         select d.mc,
                min(d.lp_dz) as lp_dz_min,
                max(d.lp_dz) as lp_dz_max,
                sum( case when d.poza_bil=false then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_f,
                sum( case when d.poza_bil=false then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_f,
                sum( case when d.poza_bil=true  then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_t,
                sum( case when d.poza_bil=true  then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_t              
         from ks_dekret d
         join sl_sd sd  on sd.id=d.id_sl_sd
         where d.rok=:roka::int and d.ksiegi=0  and d.mc>0 and d.mc<=:mca::int and d.lp_dz is not null and sd.sd<>'BO'              
         group by d.mc
           ) x    
$$::text) x (baza text,a text[])
) x


union all

select * from (
select :roka::text as rok, 'Grupa Firm'::text as baza, a[1]::text as mc, null::int as od_lp_dz, null::int as do_lp_dz, 
       sum(a[4]::numeric(16,2)) as obr_bilans_wn, sum(a[5]::numeric(16,2)) as obr_bilans_ma, sum(a[6]::numeric(16,2)) as obr_pozabil_wn, sum(a[7]::numeric(16,2)) as obr_pozabil_ma
from iksys.select_do_baz($$ 
      select array[ mc::text, lp_dz_min::text, lp_dz_max::text,  sum_kw_wn_f::text, sum_kw_ma_f::text, sum_kw_wn_t::text, sum_kw_ma_t::text ] as a
      from (
         select d.mc,
                min(d.lp_dz) as lp_dz_min,
                max(d.lp_dz) as lp_dz_max,
                sum( case when d.poza_bil=false then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_f,
                sum( case when d.poza_bil=false then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_f,
                sum( case when d.poza_bil=true  then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_t,
                sum( case when d.poza_bil=true  then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_t              
         from ks_dekret d
         join sl_sd sd  on sd.id=d.id_sl_sd
         where d.rok=:roka::int and d.ksiegi=0  and d.mc>0 and d.mc<=:mca::int and d.lp_dz is not null  and sd.sd<>'BO'          
         group by d.mc
           ) x    
$$::text) x (baza text,a text[])
group by a[1]::text
order by a[1]::int
) x

union all

select * from (
select :roka::text as rok, 'Grupa Firm'::text as baza, 'Razem'::text as mc, null::int as od_lp_dz, null::int as do_lp_dz, 
        sum(a[4]::numeric(16,2)) as obr_bilans_wn, sum(a[5]::numeric(16,2)) as obr_bilans_ma, sum(a[6]::numeric(16,2)) as obr_pozabil_wn, sum(a[7]::numeric(16,2)) as obr_pozabil_ma
from iksys.select_do_baz($$ 
      select array[ mc::text, lp_dz_min::text, lp_dz_max::text,  sum_kw_wn_f::text, sum_kw_ma_f::text, sum_kw_wn_t::text, sum_kw_ma_t::text ] as a
      from (
         select d.mc,
                min(d.lp_dz) as lp_dz_min,
                max(d.lp_dz) as lp_dz_max,
                sum( case when d.poza_bil=false then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_f,
                sum( case when d.poza_bil=false then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_f,
                sum( case when d.poza_bil=true  then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_t,
                sum( case when d.poza_bil=true  then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_t              
         from ks_dekret d
         join sl_sd sd  on sd.id=d.id_sl_sd
         where d.rok=:roka::int and  d.ksiegi=0  and d.mc>0 and d.mc<=:mca::int and d.lp_dz is not null   and sd.sd<>'BO'            
         group by d.mc
           ) x    
$$::text) x (baza text,a text[])
) x


                     ";
		
  // roka and mca are cast to int in the SQL (d.rok=:roka::int, d.mc<=:mca::int), so they must hold
  // values that convert to whole numbers. The same names are used inside the $$ text, because that
  // text is part of the one command string.
  SqlSetCommand(s_dok);
  SqlAddParameter("roka", roka);
  SqlAddParameter("ksiegia", ksiegia);
  SqlAddParameter("mca", mca);
  SqlOpenQuery();
}

/// <summary>
/// Variant for a single database, run when TFirma[9] is not "Z". It queries ks_dekret directly,
/// with no select_do_baz, and returns one row per month plus a total row. In the total row mc,
/// lp_dz_min and lp_dz_max are null, and the four sums cover all months up to :mca.
/// </summary>
public void A81()
{
 
	// The filters and the opera/poza_bil sums are the same as in A80. The :baza column is bound to
	// p_oddzial, so every row carries the branch name chosen in A00 in place of a database name.
	s_dok =
          @"
    

         select :roka as rok,
                :baza as baza,
                d.mc,
                min(d.lp_dz) as lp_dz_min,
                max(d.lp_dz) as lp_dz_max,
                sum( case when d.poza_bil=false then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_f,
                sum( case when d.poza_bil=false then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_f,
                sum( case when d.poza_bil=true  then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_t,
                sum( case when d.poza_bil=true  then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_t              
         from ks_dekret d
         join sl_sd sd  on sd.id=d.id_sl_sd
         where d.rok=:roka::int and d.ksiegi=0  and d.mc>0 and d.mc<=:mca::int and d.lp_dz is not null        and sd.sd<>'BO'      and 1=1    
         group by d.mc
          

union all

         select :roka as rok,
                :baza as baza,
                null::int as mc,
                null::int as lp_dz_min,
                null::int as lp_dz_max,
                sum( case when d.poza_bil=false then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_f,
                sum( case when d.poza_bil=false then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_f,
                sum( case when d.poza_bil=true  then case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_wn_t,
                sum( case when d.poza_bil=true  then case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end else 0.0 end ) as sum_kw_ma_t              
         from ks_dekret d
         join sl_sd sd  on sd.id=d.id_sl_sd
         where d.rok=:roka::int and  d.ksiegi=0  and d.mc>0 and d.mc<=:mca::int and d.lp_dz is not null      and sd.sd<>'BO'    and 1=1         
                
                     ";
		
  // p_oddzial is bound as :baza, so A00 must set it before this runs.
  SqlSetCommand(s_dok);
  SqlAddParameter("roka", roka);
  SqlAddParameter("ksiegia", ksiegia);
  SqlAddParameter("mca", mca);
  SqlAddParameter("baza", p_oddzial);
  SqlOpenQuery();
}
	
    /// <summary>
    /// Fills the report title fields and prints the header. The three DruP calls print the header
    /// in three rows, each with nine cells that line up with the nine data columns printed in A01
    /// with style p01. Each row uses its matching style (p21, p22, p23) from Init.
    /// </summary>
    public void A91()
/**************************************************
****  Raport                                   ****
**************************************************/
	{
	raport_strona = true ;
	raport_move   = true;
	raport_nazwa  = "Zestawienie zbiorcze dzienników";  
	// The subtitle comes from mcKala and rokKala, not from the mca and roka values bound in the
	// queries.
	raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
	raport_nazwa_rm2 = ""; 
	raport_selekcja = true ;
	RunAlgor("NAGLOWEK0");
	DruP("p21","Rok","Baza","Mc","Lp_dz","Lp_dz","Obroty","Obroty","Obroty","Obroty");
	DruP("p22","   ","    ","  ","  od ","  do ","bilansowe","bilansowe","pozabilansowe","pozabilansowe");
	DruP("p23","   ","    ","  ","     ","     ","Wn","Ma","Wn","Ma");
	}

	/// <summary>
	/// Entry sequence. It loads the company row, runs the group or single-branch query, prints the
	/// header with selekcja switched on only for that call, and then sorts the result into t1 for
	/// A01.
	/// </summary>
	public void A00()
	{

        grupaOdstep = false;
        RunAlgor(raportShort,90);
        // "Z" selects the group-wide query. Any other value selects the query over the current
        // database, labelled with a branch name.
        if (TFirma[9] == "Z")
            RunAlgor(raportShort,80);
        else
        {
           // Each code maps to one branch name. If TFirma[9] matches none of them, p_oddzial keeps
           // whatever value it had before, and A81 labels the rows with that value.
           if (TFirma[9] == "A")
               p_oddzial = "Centrala";
           if (TFirma[9] == "B")
               p_oddzial = "Białystok";
           if (TFirma[9] == "C")
               p_oddzial = "Gliwice";
           if (TFirma[9] == "G")
               p_oddzial = "Gdańsk";
           if (TFirma[9] == "K")
               p_oddzial = "Kraków";
           if (TFirma[9] == "L")
               p_oddzial = "Lublin";
           if (TFirma[9] == "P")
               p_oddzial = "Poznań";
           if (TFirma[9] == "R")
               p_oddzial = "Rzeszów";
           if (TFirma[9] == "S")
               p_oddzial = "Szczecin";
           if (TFirma[9] == "W")
               p_oddzial = "Warszawa";
           if (TFirma[9] == "V")
               p_oddzial = "Wrocław";
           if (TFirma[9] == "Y")
               p_oddzial = "Bydgoszcz";
           RunAlgor(raportShort,81);
         }

	  // selekcja is true only while the header is printed and is set back to false straight after.
	  selekcja =true;
	Header(raportShort,91);
	  selekcja =false;
	
	// TOrder and TKumul both start from Tabl(0) and are passed with "t1" to SqlSorti. A01 reads
	// its row values from t1.
	TOrder = Tabl(0);
	TKumul = Tabl(0);
	
	
	SqlSorti("t1",TOrder,TKumul,1);
	}
	
	/// <summary>
	/// Prints one result row. It is called with t1 holding the current row, whose nine columns come
	/// in the SELECT order: rok, baza, mc, the two lp_dz bounds, then the balance Wn/Ma and the
	/// off-balance Wn/Ma.
	/// </summary>
	public void A01()
/**************************************************
**** Wiersze raportu                              ****
**************************************************/
	{

	            // Before the first of the group total rows, a blank p22 line separates them from
	            // the per-branch rows. A flag makes sure the blank line is printed only before
	            // the first 'Grupa Firm' row.
	            if (t1[1] == "Grupa Firm" && !grupaOdstep) {
 grupaOdstep = true;
 DruP("p22","","","","","","","","","") ;
 
}
              
// The nine values go into the nine p01 cells defined in Init. Cells 4 and 5 use the "##### ###"
// pattern and cells 6 to 9 use the money pattern. Null lp_dz and mc values in total rows therefore
// come through as whatever t1 holds for them.
DruP("p01",t1[0],t1[1],t1[2],t1[3],t1[4],t1[5],t1[6],t1[7],t1[8]) ;


	  
	}

	

	/// <summary>
	/// Sets the control-description fields read when the report's input controls are built, then
	/// adds the year and month picker.
	/// </summary>
	public void A99()
/**************************************************
**** Wywolania list rozwijanych                   ****
**************************************************/
	{
	// A plain field with no choice list and no mask. widocnosc 3 and the colour strings in "R;G;B"
	// form are passed on as they stand.
	choiceList = "" ;      
	dropDownStyle = 0; 
	maskEdit = ""; 
	widocznosc = 3;
	varName = "kon" ;
	fieldName = "aa.konto";
	parName = "kkk" ;
	maxLength = 100 ;
	numLength = 10;
	dotLength = 0;
	foreColor = "0;0;0";
	backColor1 ="230;232;222" ;
	backColor2 = "237;235;224" ;
	gradientStyle = 0 ;
	oper = "";
	equal = "";
	lessThen = ""; 
	greaterThen = ""; 

	// ComboRokMc(true) is the last call, after all the field settings above have been assigned.
	ComboRokMc(true);
	}

	/// <summary>
	/// Defines the print layout. Each Rtf call adds one cell to the named row style, in order.
	/// Every style gets nine cells, and only the ninth passes true for the boolean argument.
	/// FormatRow and the border calls then set spacing and the lines above and below each style.
	/// </summary>
	public override void Init()
/**************************************************
**** Formaty drukowania                           ****
**************************************************/
	{
	// The p00 cells use the regular font with mostly right alignment, and their widths are given
	// in the nX form (5X, 12X and so on).
	Rtf("p00","5X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","12X",Fonts.Arial8, Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","4X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","7X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","7X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","14X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","14X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","14X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	Rtf("p00","14X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
	
	// The header styles p21, p22 and p23 centre every cell, so the captions in A91 sit over the
	// data columns. p22 is also used in A01 for the blank separator line with empty cells.
	Rtf("p21","5X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","16X",Fonts.Arial8, Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","4X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","7X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","7X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p21","16X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

    Rtf("p22","5X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","16X",Fonts.Arial8, Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","4X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","7X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","7X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p22","16X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

    Rtf("p23","5X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","15X",Fonts.Arial8, Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","4X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","7X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","7X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","16X",Fonts.Arial8,Alignment.Center,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p23","16X",Fonts.Arial8,Alignment.Center,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

    // p01 is the data row style and uses the bold font. The second cell is left-aligned for the
    // database or branch name. The others are right-aligned so the numbers line up.
    Rtf("p01","5X",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p01","16X",Fonts.Arial8Bold, Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p01","4X",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    // Cells 4 and 5 hold lp_dz bounds and use a digit pattern with a space group separator.
    Rtf("p01","##### ###",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p01","##### ###",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    // Three sections separated by semicolons give the positive, negative and zero forms. A zero
    // amount prints as a blank, so an empty turnover column shows as an empty cell rather than
    // 0.00.
    Rtf("p01","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p01","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p01","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p01","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial8Bold,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

// p02 mirrors the p01 widths in the regular font.
Rtf("p02","5X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","16X",Fonts.Arial8, Alignment.Left,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","4X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","7X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","7X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","16X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","16X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","16X",Fonts.Arial8,Alignment.Right,false,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
    Rtf("p02","16X",Fonts.Arial8,Alignment.Right,true,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

	// The margins, landscape-off orientation and 100/95 scaling apply to the whole report, and are
	// set before the row formats.
	MarginesInit(1, 5,5,2);
	Orientacja(false);
	Skala(100, 95);
	// Each style gets its row spacing values and the CourierNew12 font. p21 and p02 use 2 in the
	// places where p22 and p01 use 0 or 1.
	FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
	FormatRow("p22",0,0,0,1,1,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
	FormatRow("p23",1,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
	FormatRow("p01",1,0,0,1,1,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
	FormatRow("p02",2,0,0,2,2,Fonts.CourierNew12,System.Drawing.KnownColor.Black);
	// The borders span cells 0 to 9 of each style. p21, p23 and p02 get weight 2 and p22 and p01
	// get weight 1, so the header block and p02 rows stand out from the data lines.
	TopBorder("p21",0,9,1,2,System.Drawing.KnownColor.Black);
	BottomBorder("p21",0,9,1,2,0,System.Drawing.KnownColor.Black);
	TopBorder("p22",0,9,1,1,System.Drawing.KnownColor.Black);
	BottomBorder("p22",0,9,1,1,0,System.Drawing.KnownColor.Black);
	TopBorder("p23",0,9,1,2,System.Drawing.KnownColor.Black);
	BottomBorder("p23",0,9,1,2,0,System.Drawing.KnownColor.Black);
	TopBorder("p01",0,9,1,1,System.Drawing.KnownColor.Black);
	BottomBorder("p01",0,9,1,1,0,System.Drawing.KnownColor.Black);
	TopBorder("p02",0,9,1,2,System.Drawing.KnownColor.Black);
	BottomBorder("p02",0,9,1,2,0,System.Drawing.KnownColor.Black);
	}

}

}
