using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
	public partial class KURCH1: ReportBase
	{
	
		public void A90()
		{
			s1 =@"
            select *
            from (
            		SELECT
            			per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			kurch.kuide,
                      	kurch.d_od,
            			kurch.d_do,
            			kurch.il_dni_kal,
            			case when (coalesce(dni_edit,0)+coalesce(godz_edit,0))<>0.0 then coalesce(dni_edit,0) else (coalesce(dnir_f,0) + coalesce(dnir_z,0))::int2 end as dni_r,
            			case when (coalesce(min_edit,0)+coalesce(godz_edit,0))<>0.0 then coalesce(godz_edit,0) else floor((coalesce(minr_f,0) + coalesce(minr_z,0))/60)::int2 end as godz_r,
            			case when (coalesce(min_edit,0)+coalesce(godz_edit,0))<>0.0 then coalesce(min_edit,0) else mod(coalesce(minr_f,0) + coalesce(minr_z,0),60)::int2 end as min_r,
            			slow.kuop2,
            			um.id,
            			sortuj,
            			slow.kuop1,
            			um.dzial,
            			(select kategoria from ka_angaze ang where ang.id_ka_umowy=um.id order by d_angazu desc limit 1) as kategoria,
            			um.grupa_st,
            			um.d_end,
            			kurch.rok as rok_wyp,
            			kurch.mc as mc_wyp,
            			case when id_pl_listy is null then false else true end as lista,
            			mp.prdz2,
            			kurch.dnik_z,
            			coalesce(dnir_z,0)::int2 as dni_r_z,
            			floor((coalesce(minr_z,0))/60)::int2 as godz_r_z,
            			mod(coalesce(minr_z,0),60)::int2 as min_r_z
            		FROM ka_kurch kurch
            		JOIN ka_umowy um ON um.id = kurch.id_ka_umowy
            		JOIN ka_perso per ON per.id = um.id_ka_perso
            		JOIN ka_kcslow slow ON slow.kuide = kurch.kuide
            		LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
            		left join
            			(SELECT dz.kods, dz.opis  FROM ka_slownik s
            			   	 LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik
            			 		 AND s.kods::text = 'DZIAŁ'::text) sp ON um.dzial::text = sp.kods::text
            	      where kadry.where_dzial(sp.kods||' '||sp.opis::text) and ((SELECT EXTRACT(YEAR FROM kurch.d_od)),(SELECT EXTRACT(MONTH FROM kurch.d_od))) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            			AND ( 1=1 )
            	     and coalesce(slow.status,false)=false
            ) x
            WHERE true
            ORDER BY sort
            		";
		
		if (IsEmpty(sort))
			s1=Replace(s1,"sortuj","rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
		else
			if (sort=="E")
				s1=Replace(s1,"sortuj","rpad(per.nr_prac::text,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
			else
				if (sort=="N")
					s1=Replace(s1,"sortuj","rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
				else
					if (sort=="K")
						s1=Replace(s1,"sortuj","rpad(kurch.kuide,10)||rpad(d_od::text||per.nazwisko||id_ka_umowy,40) as sort");
					else
						s1=Replace(s1,"sortuj","rpad(per.nazwisko,40)||lpad(id_ka_umowy::text,10)||d_od::text as sort");
		
		if (!IsEmpty(data_dzien2))
		{
			d1=data_dzien1;
			d2=data_dzien2;
			s1 = Replace(s1,"WHERE","WHERE (d_od between :d1 and :d2 or d_do between :d1 and :d2 or :d1 between d_od and d_do or :d2 between d_od and d_do) AND ");
		}
		else
			if (!IsEmpty(data_dzien))
			{
				d1=data_dzien;
				s1=Replace(s1,"WHERE","WHERE d_od <= :d1::date and d_do >= :d1::date AND ");
				d2=NULL;
			}
			else
			{
				d1=NULL;
				d2=NULL;
			}
		if (WarSelekt!="")
			s1=Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");		
		
		if (info)
		{
			s1=Replace(s1,"1=1","kurch.rodzaj_nieob='Z' OR kurch.rodzaj_nieob='S' OR kurch.rodzaj_nieob='I' ");
		}
		else
			s1=Replace(s1,"1=1","kurch.rodzaj_nieob='Z' OR kurch.rodzaj_nieob='S' ");
		SqlSetCommand(s1);
		SqlAddParameterT<short>("a_rok",rokKala);
		SqlAddParameterT<short>("a_mc",mcKala);
		SqlAddParameterT<short>("b_rok",rokKalb);
		SqlAddParameterT<short>("b_mc",mcKalb);
		SqlAddParameterT<DateTime>("d1",d1);
		SqlAddParameterT<DateTime>("d2",d2);
		
		SqlOpenQuery();
			}
	}
}
