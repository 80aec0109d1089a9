/*
 * Shows a popup with the debit, credit and balance totals of one invoice's unarchived settlement
 * rows. It takes the account, document number and currency id from the current record and runs one
 * grouped query. It then formats the single result row. A second line of currency totals is added
 * only when a currency id is set.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc {
    public class BKR04FS : AlgorBase {
        public void A00() {

									T=ReadField("konto","nr_dowodu","id_ks_waluta");
									// Operation codes put signed amounts into columns: 1 adds to
									// Wn and 3 subtracts from it, while 2 and 4 do the same for
									// Ma, and other codes count as zero. For example, opera 3 with
									// kwota 100 gives wn -100. Saldo is Wn minus Ma. Comparing
									// coalesced document numbers lets rows without a number match
									// when no number is passed.
									s1=@"
                    select
                             coalesce(sum(d.wn),0) as wn,coalesce(sum(d.ma),0) as ma,coalesce(sum(d.wn),0)-coalesce(sum(d.ma),0) as saldo,
                             coalesce(sum(d.wnw),0) as wnw,coalesce(sum(d.maw),0) as maw, coalesce(sum(d.wnw),0)- coalesce(sum(d.maw),0) as saldo1
                    from
            
                             (	select konto,nr_dowodu,kwota,opera,id_kontr_perso,
                        		        case when opera=1 then kwota
                        			         when opera=3 then -kwota
                        		        else 0 end as wn,
                        		        case when opera=2 then kwota
                        			         when opera=4 then -kwota
                        		        else 0 end as ma,
                        		        case when opera=1 then kwotaw
                        			         when opera=3 then -kwotaw
                        		        else 0 end as wnw,
                        		        case when opera=2 then kwotaw
                        			         when opera=4 then -kwotaw
                        		        else 0 end as maw
                                from ks_rozrachunki 
                                where where_oddzial(oddzial::text,':oddzial') and  rok_arch is null  ) d
                    where konto=:konto and coalesce(nr_dowodu,'')=coalesce(:numer,'')
                    group by konto,nr_dowodu
                        ";
									SqlSetCommand(s1);
									SqlAddParameterT<string>("konto",T[0]);
									SqlAddParameterT<string>("numer",T[1]);
									SqlOpenQuery(0);
									var o=ReadSelect(0);
									f="#### ### ### ##0.00;-#### ### ### ##0.00;#### ### ### #####0.00";
									if(IsSelect) {
									s="Wn="+ToString(Format(o[0],f))+"   Ma="+ToString(Format(o[1],f))+"  Saldo="+ToString(Format(o[2],f));
									// The currency line uses the kwotaw-based sums at indexes 3 to
									// 5.
									if(!IsEmpty(T[2])) {
									s=s+"\n\n$$  Wn="+ToString(Format(o[3],f))+"   Ma="+ToString(Format(o[4],f))+"  Saldo="+ToString(Format(o[5],f));
									}
									ShowM(s,"Saldo faktury",0,0);
									return;
		}
									// Without a matching group the query returns no row, so zero
									// totals are shown instead.
									s="PLN  Wn="+ToString(Format(0,f))+"   Ma="+ToString(Format(0,f))+"  Saldo="+ToString(Format(0,f));
									ShowM(s,"Saldo faktury",0,0);

        }
    }
}
