/*
 * Prints a detail table of absence-related payroll rows for one contract and period, then a totals
 * row. A10 runs a two-branch union query with parameters taken from the shared array k. For each
 * row read it prints one line, printing a header before the first, and adds up the amount and
 * correction columns. It uses fields declared outside this method (s1, k, lp, sum, sumk, naz1,
 * naz2) and the inherited SQL and print calls, in the order set command, add parameters, open,
 * read.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrMelvetec
{
	using System.Linq;
	   using System.Reflection;/// <summary>
	   /// W11 -  pdru obb
	/// </summary>
   public partial class BHR11N1PDRU : ReportBase
	 {
		 public void A10()
		{

		 // The 'W' branch takes rows with nonzero dnik_f and the 'Z' branch rows with nonzero
		 // dnik_z, so one record can give two lines that split its date range; e.g. d_od Jan 1,
		 // d_do Jan 8, dnik_f 5, dnik_z 3 gives Jan 1–Jan 5 and Jan 6–Jan 8.
		 s1 = @"
         	select * from
         	(
         	select 'W',nr_listy,k.kuide||' '||coalesce(nazwaw,kuop2),
         	d_od,
         	d_do-k.dnik_z,
         	rodzaj_nieob,nr_zwol,
         	case when stawkor<>0 then stawkor else round(stawobl,2) end as stawka,
         	proc_f as procent,
         	case when kc.kutyp~'C' then round((case when stawkor<>0 then stawkor else stawobl  end)*proc_f/100,2) else stawobl end as stawka_procent,
         	 case when kc.kutyp~'C' then dnik_f
         	      when kc.kutyp~'U|E' then il_godz_rob
     		end
          	as dni,
         	coalesce(case when wyn_kor<>0 then wyn_kor else  wyn_obl end,0) as wyn_obl,
         	coalesce(case when kwota_wyn<>0 then kwota_wyn else  wyn_kor end,0) as korekta,
         	(select sum(case when kc.kutyp~'C' then  w_chorob
         		 when kc.kutyp~'U' then w_url_rok+w_url_zal
         		 when kc.kutyp~'E' then w_ekw_rok+w_ekw_zal
         	 end
         		 ) from pl_bparch where id_pl_listy=l.id and id_ka_umowy=k.id_ka_umowy) as  wyplata,
         	k.d_wyplaty
         	from ka_kurch k
         	left join ka_kcslow kc on kc.kuide=k.kuide
         	left join pl_listy l on l.id=k.id_pl_listy
         	 where k.rodzaj_nieob=:rodz and kc.kutyp=:kui and
         		k.id_ka_umowy=:idu
         	and k.rok=:_rok and k.mc=:_mc
         	and kc.kutyp~'C|Z|S|U' and k.dnik_f<>0
         	union
         	 select 'Z',nr_listy,k.kuide||' '||coalesce(nazwaz,kuop2),
         	 d_od+k.dnik_f,
               d_do,rodzaj_nieob,nr_zwol,
              case when stawkor<>0 then stawkor else round(stawobl,2)  end as stawka,
         	proc_z,
         	round((case when stawkor<>0 then stawkor else stawobl  end)*proc_z/100,2) as stawka_procent,
         	dnik_z as dni,
         	coalesce(case when zas_kor<>0 then zas_kor else  zas_obl end,0) as zas_obl,
         	coalesce(case when kwota_zas<>0 then kwota_zas else  zas_kor end,0) as korekta,
         	(select sum(zasil_k1+zasil_k0+swiad_k1+swiad_k0) from pl_bparch where id_pl_listy=l.id and id_ka_umowy=k.id_ka_umowy) as  wyplata,
         	 k.d_wyplaty
         	from ka_kurch k
         		 left join ka_kcslow kc on kc.kuide=k.kuide
         	 left join pl_listy l on l.id=k.id_pl_listy
         	 where k.rodzaj_nieob=:rodz and  kc.kutyp=:kui and k.id_ka_umowy=:idu
         	 and k.rok=:_rok and k.mc=:_mc
         	 and kc.kutyp~'C|Z|S' and k.dnik_z<>0
         	 ) x
         	 order by  d_od
			";
		   SqlSetCommand(s1);
		  SqlAddParameterT<short>("rr",k[0]);
		  SqlAddParameterT<short>("mm",k[1]);
		  SqlAddParameterT<short>("_rok",k[12]);
		  SqlAddParameterT<short>("_mc",k[13]);
		  SqlAddParameterT<long>("idu",k[7]);
		  SqlAddParameterT<string>("kui",k[8]);
		  SqlAddParameterT<string>("rodz",k[10]);
		   SqlOpenQuery();
		  // Counters are fields, so they are reset here to keep totals from carrying over between
		  // calls.
		  lp=0;
		  sum=0;sumk=0;
			// The labels follow the query's dni column, which holds days for C types and working
			// hours for U or E types.
			naz1 = k[6] == "C" ? "St.100%" : "Stawka";
			naz2 = k[6] == "C" ? "Dni" : "Godz.";
			dynamic z1;
				while (SqlRead(1, out z1)) {
						   lp = lp + 1;
					   // The header prints only with the first row, so an empty result prints
					   // nothing.
					   if (lp==1)
					   {
						   LineMove(4,2);
						   DruP("n01","Lista nr.","Data wypł.","Nieobecność","Data od ","Data do","T","Nr.",naz1,"%","Stawka",naz2,"Kwota","","");
					   }
						 // Column 0, the branch tag, is not printed; column 14 is the payment
						 // date, shown second.
						 DruP("n02",z1[1],z1[14],z1[2],z1[3],z1[4],z1[5],z1[6],z1[7],z1[8],z1[9],z1[10],z1[11],z1[12],"");
						   sum +=z1[11];
						   sumk +=z1[12];
 	    }
			// The totals row is printed only when at least one row was read.
			if (lp>0)
					 {
						   DruP("n03","Razem","","","","","","","","","","",sum,sumk,"");
					  }

		}
	}
}
