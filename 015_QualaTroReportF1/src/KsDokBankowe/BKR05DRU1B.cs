/*
 * Prints a bank statement report for the record whose id is bound as :KR05.id. A90 reads the
 * statement header row into Rap and then opens a query over that statement's positions. A91 builds
 * the title and period subtitle from Rap and prints the heading lines, so A90 must run first.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokBankowe{
public partial class BKR05DRU1B: QualaTro.Algor.ReportBase{

public void A90(){w0=@"
              	select nr_rap::varchar,sl_bank.kods,to_char(b.data_od,'dd.mm.yyyy'::text),to_char(b.data_do,'dd.mm.yyyy'::text),kwota
            	from ks_bank b
              	left join sl_bank on b.id_sl_bank=sl_bank.id
            	where b.id=:KR05.id
             ";SqlSetCommand(w0);
SqlOpenQuery()
;
// Rap holds the first header row: report number, bank code, formatted start and end dates, and
// amount. A91 reads indexes 0 to 3.
Rap=((object[]) ReadSelect());
// The sort key adds 10000 to each part so string order follows numeric order: pozrap 3 and pozyc
// 12 give 100031001210000, and nulls count as 0. Type BP amounts go to the first amount column and
// others to the second, so a position with no type gets 0 in both.
s20=@"
                 select poz.pozrap::varchar,
                      poz.pozyc::varchar,
                      0::varchar as lporz,
                      to_char(poz.d_dowodu,'dd.mm.yyyy'::text),
            		coalesce(sd.sd,''),
                      poz.ndowo,
                      poz.nr_dowodu,
                      litery_duze(case when kope.kp='K' then kontr.skrot
            		       when kope.kp='P' or kope.kp='Z'  then pe.nazwisko||' '||pe.imie else '' end) as skrot,
            	     litery_duze(poz.opis),
            		0::varchar,
                      case when sd.sd='BP' then poz.kwota else 0 end as kwota_wn,
                      case when sd.sd<>'BP' then poz.kwota else 0 end as kwota_ma,
                      (select count(1) from ks_dekret where ks_dekret.id_ks_bank_poz=poz.id)::varchar as il_lp,
                        (coalesce(poz.pozrap,0)+10000)::varchar||(coalesce(poz.pozyc,0)+10000)::varchar||(0+10000)::varchar as sort
                       from ks_bank
                       left join ks_bank_poz poz on ks_bank.id=poz.id_ks_bank
                       left join sl_sd sd on poz.id_sl_sd=sd.id
                       left join kontr_perso kope on poz.id_kontr_perso=kope.id
                       left join kontr kontr on kope.id_kontr=kontr.id
                  	 left join ka_perso pe on kope.id_perso=pe.id
            	where ks_bank.id=:KR05.id
            	order by sort ";SqlSetCommand(s20);
SqlOpenQuery()
;
}
public void A91(){
raport_strona=true;
raport_move=true; 
raport_nazwa=("WYCIĄG BANKOWY "+Rap[1]+" NR:"+Rap[0]);
raport_selekcja=true;
raport_nazwa_rm1=("za okres od "+Rap[2]+" do "+Rap[3]);
raport_nazwa_rm2=("");
RunAlgor("NAGLOWEK0");
DruP("p07",pocz_rap,"","","","","",tr[0],tr[1]);
DruP("p01","Poz","Data","Dowód","","Nr dokumentu","Kto-nazwa,nazwisko","Opis","","Przychód","Rozchód");
DruP("p02","","","","","","","","","","");
}
}}
