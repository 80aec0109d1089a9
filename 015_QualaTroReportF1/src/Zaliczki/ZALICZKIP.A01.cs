/*
 * Prints one advance-payment row per call and then lists that advance's settlements beneath it.
 * The employee in t[2] is compared with the one from the previous call, so rows are expected in
 * employee order, and subtotals are collected for employee, register and balance.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.F1.Zaliczki
{
    public partial class ZALICZKIP : ReportBase
    {
	public void A01()
	{
 pracp=t[2];
 // A new employee gets a full row after LineMin; a repeated employee gets a row with the leading
 // name columns blanked.
 if (pract!=pracp)
 {
 LineMin(1, "p04");
 DruT("p04",t);
 }
 else
 {
 DruP("p04",t[0]," "," ",t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13]);
 }
 // This must follow the comparison so that the next call compares against this row's employee.
 pract=pracp;
nazwa=t[1]+" "+t[2];
				 DTVAdd("PODSUM","Razem pracownik:  ",t[4],t[5],nazwa);
    DTVAdd("PODSUMREJ","Razem rejestr: ",t[4],t[5],t[23]);
    // The balance is the t[4] amount minus the t[5] amount, e.g. 500 − 320 gives 180.
    DTVAdd("PODSALDO","Saldo zaliczki:  ",t[4]-t[5],nazwa,t[24]);
				s2 = @"
select ' '::varchar									as nr_zali,
	coalesce(kontr.nip,' ')							as nip,
	coalesce(kontr.skrot,' ')						as prac,
	to_char(zal.d_dowodu,'dd.mm.yyyy'::text)			as d_dowodu,
	' '::varchar 									as kwota,
	coalesce(zal.kwota,0.00) 						as kwotaroz,
	''::varchar									as status,
	coalesce(zal.nr_dowodu,' ')						as nr_dowodu,
	coalesce(zal.lpfak,0.00)::varchar					as lp_fak,
	coalesce(zal.kods,' ') 							as kods,
	coalesce(zal.nr_rap::varchar,'') 					as nr_rap,
	coalesce(zal.pozrap::varchar,'') 					as pozycrap,
	coalesce(zal.sd,'') 							as sd,
	coalesce(zal.ndowo::varchar,'')					as ndowo,
	coalesce(zali.id::varchar,'') 					as id,
	zal.rok					               	as rok,
	0::numeric 									as kwota1,
	coalesce(zal.kwota,0.00)						as kwotaroz1,
	coalesce(zali.id_kontr_perso::varchar,'')			as id_kontr_perso,
	( select count(1) from ks_zaliczka_roz where ks_zaliczka_roz.id_ks_zaliczka=zali.id) as lp,
	coalesce(kope.kp,' ') 							as kp
	FROM v_zaliczka zali
	left join v_rozliczenie_zaliczki zal on zali.id=zal.id_ks_zaliczka
	left join kontr_perso kope on zal.id_kontr_perso=kope.id
	left join kontr kontr on kope.id_kontr=kontr.id  where zali.id=:id "; 
			SqlSetCommand(s2);
				// t[14] binds :id, limiting the query to this advance's settlement rows.
				SqlAddParameterT<long>("id", t[14]);
				
    SqlOpenQuery(1        
        );
    TOrder=Tabl(0 );
    TKumul=Tabl(0 );
    SqlSorti(1,"t2", TOrder, TKumul, 20);
}
    }
}
