/*
 * A02 prints the closing section of a sales VAT register for the document symbol symb: a p18
 * header, then the totals gathered in the in-memory tables SUM, SUM= and ASUM, which are removed
 * once printed. An account listing follows only when kont is set, ndowo and nip are empty and
 * sort_kontr is off. For that listing it queries per-account amounts for symbol, prints one p09
 * line per row and adds each row to the KONTA table.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatS
{
  public partial class REJVATSPRZEDAZ : QualaTro.Algor.ReportBase
{
public void A02()
{
inicjalizacja=true;
gg=true;
licz = 0 ;
bb=true;
aa="";

           DruP("p18","",symb,"","","","","","","","","","","","","","","",""); 
           LineMove(-1,"p08");
           tp = Tabl(-1,-1,-1,-1,-1,-1,1,2,3,4,5,6,7,-1,-1,10,-1,-1); 
           DTVSort("SUM"); 
           DTVDru("SUM","p08","tp"); 
           DTVSum("SUM","SUM=","=="); 
           // Unlike the SUM map, the SUM= map also fills positions 8, 11 and 12.
           tp = Tabl(-1,-1,-1,-1,-1,-1,1,2,3,4,5,6,7,8,-1,-1,11,12); 
           DTVDru("SUM=","p08","tp"); 
           LineMove(-1,"p08");
           tp = Tabl(-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,9,-1,-1,-1); 
           DTVDru("ASUM","p08","tp");

           DTVRemove("SUM");
           DTVRemove("SUM=");
           DTVRemove("ASUM");

// Turning kont off here makes the check below skip the whole listing.
if(kont) {
 if( !IsEmpty(ndowo) || !IsEmpty(nip) || sort_kontr ) {
  ShowM("Wykaz kont dostępny tylko dla pełnego rejestru","Komunikat",0,2);
  kont = false;
 }
}

if(kont) { 
 LineMove(-1,"p11");
 DruP("p11","","","","","","","","","","","","","","","","","",""); 
 s7 = @"
            		select * from (
            		select rpad(sdowo,5,' '),
            			k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            			k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            			k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            			_konto ,kw,s.st_vat,kol,mod(kol,2),
            			rr::text||lpad(mm::text,2,'0')::varchar as prrmm,
            			rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,sdowo,rr,mm,rok_kal,mc_kal,
            			coalesce(d.zs,'')
            		    from rejvats.v_dowod_s_kolumn_konto r
            		 left join (select distinct on (kolum) kolum,id_sl_vat,zs from ks_dekvat_poz where rej_vat='S' and kolum is not null
            			and ks_dekvat_poz.id_ks_dekvat=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[])
            			) d on r.kol=d.kolum
            		 left join sl_vat s on d.id_sl_vat=s.id
              		) b
            		"; 

              s17 = " WHERE b.sdowo=:symb ";
 // WarSelekt goes before the symbol condition, e.g. " WHERE x AND b.sdowo=:symb ".
 if(WarSelekt !="" ) { s17 = Replace(s17,"WHERE","WHERE " + WarSelekt + " AND ");}
 s27 = " order by sdowo,_konto DESC ";
 // The swap only happens if the view name in s7 matches this text exactly.
 if(zovat) { s7 = Replace(s7,"from rejvats.v_dowod_s_kolumn_konto","from rejvats.v_dowod_s_kolumn_konto_zovat");}
  SqlSetCommand((s7+s17+s27));
  SqlAddParameter("symb",symbol);
  SqlOpenQuery(7);
   while (SqlRead(7,out dynamic dsf)) {
   // Column 34 is kol, so dsf[pl] reads k_kol; kol=3 reads k_3 at index 3.
   pl= dsf[34];
   // The zs code (index 43) or rate (index 33) picks a bucket; otherwise odd kol goes to kwota and
   // even kol to k_vat.
   if( dsf[43] == "4" || dsf[33] == "ZW" ) {s_zwoln = dsf[pl];}
   else if( dsf[43] == "5" || dsf[33] == "nd" ) {s_nd = dsf[pl];}
   else if( dsf[43] == "2" || dsf[33] == "00" ) {s_zero = dsf[pl];}
   else if( dsf[43] == "3" || dsf[33] == "0E" ) {s_zero_e = dsf[pl];}
   else if( dsf[35] != 0 ) { kwota = dsf[pl]; }else{k_vat = dsf[pl]; };
    DruP("p09",
           dsf[0],
           dsf[31],
           "",
           "",
           "",
           "",
           dsf[33],
           kwota,
          k_vat,
          s_zero,
          s_zero_e,
          s_zwoln,
          s_nd,"","","");
           DTVAdd("KONTA",dsf[31],dsf[33],kwota,k_vat,s_zero,s_zero_e,s_zwoln,s_nd);

// Each printed row carries only one bucket, so every bucket is reset before the next row.
kwota = 0;
k_vat = 0;
s_zwoln = 0;
s_zero = 0;
s_zero_e =0;
s_nd =0;

   }
}}}}
