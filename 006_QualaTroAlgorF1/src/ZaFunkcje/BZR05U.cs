/*
 * Confirms a batch of transfer records from the ZR05 grid. It takes the selected row ids, or the
 * panel's first id if none is selected, and asks the user for a status, a bank, whether to change
 * the transfer date and a new date. It then passes these to the database function
 * iksys.przelew_uzupelnij and refreshes the grid.
 */
using System;
using System.Windows.Forms;



namespace QualaTro.Algor.F1.ZaFunkcje
{
   public class BZR05U : AlgorBase
   {
      public void A00()
      {
        // zatwierdź
        this.il=RecCount();
        // Nothing happens when the record count is zero.
        if(this.il>0)
        {
          T=ReadFieldPanel("ZR05","id");
          this.st=GridSelRow("ZR05");
          if(IsEmpty(this.st))this.st=ToString(T[0]);
          // Today's date comes from the database server and becomes the date picker's default.
          this.SqlSetCommand(" SELECT now()::date ");
          SqlOpenQuery(0);
          this.TNow=ReadSelect(0);
          this.data=TNow[0];
          // The four defaults follow the control order: empty status, empty bank, checkbox value
          // 1, and today's date.
          this.def=this.ToString("")+"|@|"+this.ToString("")+"|@|"+this.ToString(1)+"|@|"+this.data;
          this.sel1="select null as v, null as k union "
            + "select 1 as v, '1 - Przekazanie do importu' as k union "
            + "select 2 as v, '2 - Przepisanie do archiwum (data przelewu musi być wypełniona)' as k order by v NULLS FIRST";
          this.sel2="select null as v, '' as k union "
            + "SELECT id as v,kods||' '||opis as k FROM sl_bank order by k";
          this.sel=sel1+" |@| "+sel2+" |@| |@| ";

          KmC=this.MyInputBox("ComboBox|@|ComboBox|@|CheckBox|@|DateTimePicker","Znacznik przelewu|@|Bank|@|Zmienić datę przelewu|@|Nowa data przelewu",def,sel);
          this.c="|@|";
          if(KmC != "Cancel")
          {
            // Each separator is collapsed to one character so the answer splits into one entry per
            // control.
            KmC=Replace(KmC,this.c,"«");
            TKmC=this.SplitToTabl(KmC,"«");
            // Empty combo answers become NULL, and an empty checkbox answer becomes FALSE.
            if(IsEmpty(TKmC[0]))TKmC[0]=NULL;
            if(IsEmpty(TKmC[1]))TKmC[1]=NULL;
            if(IsEmpty(TKmC[2]))TKmC[2]="FALSE";

            this.s1=" UPDATE ks_przelew SET "+_update
              +" WHERE id in ("+st+") ";

            this.SqlSetCommand(" SELECT iksys.przelew_uzupelnij"
              +"( :_st::text, :_status::text, :_id_sl_bank::bigint, :_zmien::boolean, :_d_przelewu::date) ");
            this.SqlAddParameterT<string>("_st",this.st);
            this.SqlAddParameterT<string>("_status",TKmC[0]);
            this.SqlAddParameterT<long>("_id_sl_bank",TKmC[1]);
            this.SqlAddParameterT<bool>("_zmien",TKmC[2]);
            this.SqlAddParameterT<DateTime>("_d_przelewu",TKmC[3]);
            this.SqlOpenDml();
            // The grid is reloaded so it shows the rows as the database function changed them.
            this.GridRefresh("ZR05");
          }
        }// il
      }// A00
   }
}// end-namespace
