/*
 * Sets up the report's period and identity state before the main body runs. The panel name decides
 * which views supply the first and second period. Each period is comma-split into year (element
 * 0), ledger (element 1) and month (element 2), and a database query maps that year and month to
 * an active year and month, defaulting to 2000 and 0. The record's ident and nrkop are then read,
 * and the title algorithms, header and A10 run only when ident is non-empty.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
    public partial class RAPKOSZNADR : ReportBase
    {
        public void A00()
        {
        base.b_opis2=false;
        base.naz_kal="";
        base.fl_kal=false;
        // Only the exact value "KAL" turns on calendar mode and adds the "   (KAL)" suffix; any
        // other value leaves the flag false and the suffix empty.
        if (raportPar == "KAL"){base.fl_kal=true;base.naz_kal="   (KAL)";}
        base.panel=base.PanelName();
// rr-mm przeOstatni
        if(base.panel=="KK04")
          {
            base.prrmm=   (object[])base.ReadView("KK04_ROKIMC");
            base.prrmm2=   (object[])base.ReadView("KK04_ROKIMC2");  // 2-gi okres (dla okresow pasywnych)
            
    		    base.c_mc2  = this.Split(base.prrmm2 [0],",",2);
		        // An empty month part in the second period swaps in the "0,0,0" table, so the
		        // second lookup below parses that table instead of a blank month.
		        if(base.c_mc2 =="") { base.prrmm2 =   base.Tabl("0,0,0");}
            base.Tid_ks_waluta=(object[])base.ReadView("KK04_waluta");  // numer zapisu [i] w definiach ksiag (dla prrmm2)
          }
        else 
          if(base.panel=="KK04S")
          {
            base.prrmm=   (object[])base.ReadView("KK04_ROKIMC");
            base.prrmm2=   (object[])base.ReadView("KK04_ROKIMC2");  // 2-gi okres (dla okresow pasywnych)
            
    		    base.c_mc2  = this.Split(base.prrmm2 [0],",",2);
		        if(base.c_mc2 =="") { base.prrmm2 =   base.Tabl("0,0,0");}
            base.Tid_ks_waluta=(object[])base.ReadView("KK04_waluta");  // numer zapisu [i] w definiach ksiag (dla prrmm2)
          }
        else                      // KK04KOP
          if(base.panel=="KK04KOP")
          {
            base.prrmm=   (object[])base.ReadView("KK04KOP_ROKIMC");
            // The copy panel has no second period view and always uses the fixed "0,0,0" period.
            base.prrmm2=   base.Tabl("0,0,0");
            
    		    base.c_mc2  = this.Split(base.prrmm2 [0],",",2);
		        if(base.c_mc2 =="") { base.prrmm2 =   base.Tabl("0,0,0");}

            base.Tid_ks_waluta=base.Tabl(0); // ks walutowa -dla KOP
          }
        
       base._id_ks_waluta = base.Tid_ks_waluta[0];


// --------------- rrmm (od do) ************
    base.p_rokkal   =ToInt(this.Split(base.prrmm [0],",",0));
    base.p_mckal    =ToInt(this.Split(base.prrmm [0],",",2));
    base.p_ksiegi   =ToInt(this.Split(base.prrmm [0],",",1));


   base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
   this.SqlAddParameter("_rok",  base.p_rokkal);
   this.SqlAddParameter("_mc",  base.p_mckal);
   this.SqlAddParameter("_ksiegi",  base.p_ksiegi);
   base.SqlOpenQuery();


   // Index 0 is the rmkal_rm_m result and index 1 the rmkal_rm_r result, in SELECT order; a null
   // year becomes 2000 and a null month 0.
   base.TROK=   (object[])base.ReadSelect(0); // wynikowy do rokAktywny,mcAktywny

if (base.IsSelect)
{
        base.p_rok=ToInt(Coalesce(base.TROK[1],"2000"));
        base.p_mc=ToInt(Coalesce(base.TROK[0],"0"));     
}else
{
// With no selected row, the same defaults apply.
base.p_rok=2000;
base.p_mc=0;
}
// --------------- rrmm2 V2(od do) ************
    base.p_rokkal2   =ToInt(this.Split(base.prrmm2 [0],",",0));
    base.p_mckal2    =ToInt(this.Split(base.prrmm2 [0],",",2));

    base.p_ksiegi2   =ToInt(this.Split(base.prrmm2 [0],",",1));
    base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
    this.SqlAddParameter("_rok",  base.p_rokkal2);
    this.SqlAddParameter("_mc",  base.p_mckal2);
    this.SqlAddParameter("_ksiegi",  base.p_ksiegi2);
    base.SqlOpenQuery();
    base.TROK2=   (object[])base.ReadSelect(0); // wynikowy do rokAktywny,mcAktywny
   
if (base.IsSelect)
{
        base.p_rok2=ToInt(Coalesce(base.TROK2[1],"2000"));
        base.p_mc2=ToInt(Coalesce(base.TROK2[0],"0"));     
}else
{
base.p_rok2=2000;
base.p_mc2=0;
}
    base.nrkop=0;
    base.TIDENT =   (object[])base.ReadField(new string[] {"ident","nrkop"});
    base.ident=Coalesce(base.TIDENT[0],"  ");
    base.nrkop=Coalesce(base.TIDENT[1],0);
    // The ledger used from here on comes from the first period, not the second.
    base.ksiegi=base.p_ksiegi;
 
    if(!IsEmpty(base.ident))
    {
      // Only the first two characters of ident are kept.
      base.ident=Substring(base.ident,0,2);
      // Algorithms 89 and 90, then header 91, then A10 run in this order, after every period field
      // above has been set.
      RunAlgor(raportShort,89);  // ustawia okresy dla tytulu
      RunAlgor(raportShort,90);  // ustawia okresy dla tytulu
      Header(raportShort,91);    // ustawia okresy dla tytulu
      A10(); 
 
    }
    }
}
}
