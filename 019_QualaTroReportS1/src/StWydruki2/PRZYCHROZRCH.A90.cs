/*
 * Builds and opens the detail query for this report. A first query reads the month and year into
 * TDATA and calls st.update_dok(). One of two near-identical selects is then chosen: B over the b_
 * amounts or P over the p_ amounts. Its placeholders are rewritten for the selection, przroz,
 * optional invoice joins and grup before the parameters are bound. The select list is positional:
 * counting from zero, columns 15, 16 and 17 are the dz, mi and os descriptions and 22 and 23 the
 * two amounts, the indexes A01 reads from t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class PRZYCHROZRCH:ReportBase

	{
		public void A90()
		{
			// The result row holds the month at index 0 and the year at index 1.
			SqlSetCommand(@" SELECT :mcKal::int2,:rokKal::int2,st.update_dok() ");
			SqlOpenQuery();
			TDATA = ReadSelect();



			// The text 1=1 in the st_typdow join and xyz in srt are placeholders replaced below.
			// In srt, nr_dowodu+1000000 makes document numbers under one million seven-digit text
			// so they sort by value, e.g. 42 gives 1000042, after 1000009.
			s1=
@"
            	select  'B' as typam,e.id,p.id_st_zrodla,e.nrinw,e.grupa,
            	e.id_st_rodzs,k.kods,e.nazwa,k.opis as kst,t.typdow,
            	d.d_dowodu, d.nr_dowodu::text,d.rok::varchar,d.mc::varchar, coalesce(s.opis,''),
            	coalesce(dz.opis,''), coalesce(mi.opis,''), coalesce(os.opis,''), case when z.koszty then 'T' else 'N' end, z.rodzk,
            	coalesce(pr.b_wartosc_roz,0) as wroz, coalesce(pr.b_umorzenie_roz,0) as uroz, coalesce(p.b_wartosc,0.0) , coalesce(p.b_umorzenie,0.0),
                 'B'||xyz||lpad(e.nrinw,50,' ')||d.d_dowodu::varchar||(nr_dowodu+1000000)::varchar||lpad(coalesce(z.rodzk,''),10,' ') as srt
            	 ,st.st_am::text,
            	 (select comma_concat(konto) from st_koszt kk
            			where kk.id_st_stewi=d.id_st_stewi and
            				 rok_kal=:r and
            				  mc_kal=:m) as konto,
            		d.opis,e.nr_fabryczny,e.pozabil,
            	 extract(year from d.d_dowodu)::int as rok_d
              	 from st_stdow d
            	 left join st_stewi e on e.id=d.id_st_stewi
            	 left join st_stam st on st.id_st_stewi=e.id and st.typam='B' and
            	 st.rok=(select d_rok(d.d_dowodu,'O'::varchar,'S1'::varchar))
            	 join (select distinct on (kods) * from st_kst order by kods,prrmm nulls last) k  on  k.kods=e.grupa
            	 left join st_stdow_poz p on p.id_st_stdow=d.id
            	 left join st_zrodla z on z.id=p.id_st_zrodla
            	 join st_typdow t on t.id=d.id_st_typdow  and 1=1
            	 left join st_sldow s on s.id=d.id_st_sldow
            	 left join st_dzial dz on dz.id=d.id_st_dzial
            	 left join st_miejsce mi on mi.id=d.id_st_miejsce
            	 left join st_osoba os on os.id=d.id_st_osoba
            	 left join st_przeceny pr on pr.id_st_stewi=e.id and t.opera~'^LTC'
             ";
			// The P variant reads the p_ columns, leaves p.p_wartosc and p.p_umorzenie uncoalesced
			// and has no e.nr_fabryczny, so every column after d.opis sits one position earlier
			// than in s1.
			s11=
@"
            select  'P' as typam,e.id,p.id_st_zrodla,e.nrinw,e.grupa,
            	e.id_st_rodzs,k.kods,e.nazwa,k.opis as kst,t.typdow,
            	d.d_dowodu, d.nr_dowodu::text,d.rok::varchar,d.mc::varchar, coalesce(s.opis,''),
            	coalesce(dz.opis,''), coalesce(mi.opis,''), coalesce(os.opis,''), case when z.koszty then 'T' else 'N' end, z.rodzk,
            	coalesce(pr.p_wartosc_roz,0) as wroz, coalesce(pr.p_umorzenie_roz,0) as uroz, p.p_wartosc , p.p_umorzenie,
            	'P'||xyz||lpad(e.nrinw,50,' ')||d.d_dowodu::varchar||(nr_dowodu+1000000)::varchar||lpad(coalesce(z.rodzk,''),10,' ') as srt
            	 ,st.st_am::text,
            		 (select comma_concat(konto) from st_koszt kk
            			where kk.id_st_stewi=d.id_st_stewi and
            				 rok_kal=:r and
            				  mc_kal=:m) as konto
             	 ,d.opis,e.pozabil,
            	extract(year from d.d_dowodu)::int as rok_d
            	from st_stdow d
            	 left join st_stewi e on e.id=d.id_st_stewi
            	 left join st_stam st on st.id_st_stewi=e.id and st.typam='P' and
            	 st.rok=(select d_rok(d.d_dowodu,'O'::varchar,'S1'::varchar))
            	 join (select distinct on (kods) * from st_kst order by kods,prrmm nulls last) k on  k.kods=e.grupa
            	 left join st_stdow_poz p on p.id_st_stdow=d.id
            	 left join st_zrodla z on z.id=p.id_st_zrodla
            	 join st_typdow t on t.id=d.id_st_typdow  and 1=1
            	 left join st_sldow s on s.id=d.id_st_sldow
            	 left join st_dzial dz on dz.id=d.id_st_dzial
            	 left join st_miejsce mi on mi.id=d.id_st_miejsce
            	 left join st_osoba os on os.id=d.id_st_osoba
            	 left join st_przeceny pr on pr.id_st_stewi=e.id and t.opera~'^LTC'
                ";
			// Each filter is prepended by replacing WHERE, so the last one added comes first and
			// true closes the chain after the trailing AND, e.g. WarSelekt then przroz P gives
			// WHERE opera ... AND WarSelekt AND true.
			s2=" WHERE true ";
			s3=" order by srt   ";
			if(WarSelekt!="")
			{
				s2=Replace(s2,"WHERE","WHERE "+WarSelekt+ " AND ");
			}

			// P keeps rows whose opera starts with OT, BO or PK, and R keeps LT, LTC, LTA or
			// typdow RI-; both narrow the st_typdow join to the listed operations. Any other value
			// only turns the placeholder into true.
			if(przroz=="P")
			{
				s2=Replace(s2,"WHERE","WHERE opera ~ ('^(OT|BO|PK)') AND ");
				s1=Replace(s1,"1=1","opera ~ ('^(LTC|LT|OT|BO|PK|DO)')");
				s11=Replace(s11,"1=1","opera ~ ('^(LTC|LT|OT|BO|PK|DO)')");
			}
			else
			if(przroz=="R")
			{
				s2=Replace(s2,"WHERE","WHERE (opera ~ ('^(LT|LTC|LTA)') or t.typdow='RI-') AND ");
				s1=Replace(s1,"1=1","opera ~ ('^(LTC|LT|OT|BO|PK|DO)')");
				s11=Replace(s11,"1=1","opera ~ ('^(LTC|LT|OT|BO|PK|DO)')");

			}
			else
			{
				s1=Replace(s1,"1=1","true");
				s11=Replace(s11,"1=1","true");
			}

			// These joins are inner, so only documents with a matching st_faktura row remain. They
			// are appended before s2, and their parameters are bound under the same tests below.
			if(!IsEmpty(faz))
			{
				s1+=" join st_faktura stfaz on stfaz.id_st_stdow=d.id and stfaz.id_ks_faz=:faz";
				s11+=" join st_faktura stfaz on stfaz.id_st_stdow=d.id and stfaz.id_ks_faz=:faz";
			}
			if(!IsEmpty(sprz))
			{
				s1+=" join st_faktura stfa on stfa.id_st_stdow=d.id and stfa.id_mg_sprzedaz=:sprz";
				s11+=" join st_faktura stfa on stfa.id_st_stdow=d.id and stfa.id_mg_sprzedaz=:sprz";
			}
			typam=IsEmpty(typam)?"B":typam;
			// Any typam other than P, including an empty one defaulted to B, uses the B query.
			h1=typam=="P"?s11+s2+s3:s1+s2+s3;

			// The grouping text follows the type letter in srt, padded to 60, so rows sort by the
			// same M, O, D or group choice that A01 uses for its subtotal key.
			if(grup=="M")
			{

				h1=Replace(h1,"xyz","lpad(coalesce(mi.opis,''),60,' ')");
			}
			else
			if(grup=="O")
			{
				h1=Replace(h1,"xyz","lpad(coalesce(os.opis,''),60,' ')");
			}
			else
			if(grup=="D")
			{

				h1=Replace(h1,"xyz","lpad(coalesce(dz.opis,''),60,' ')");

			}
			else
			{
				h1=Replace(h1,"xyz","lpad(grupa::text,60,' ')");
			}

			SqlSetCommand(h1);

			SqlAddParameter("r",TDATA[1]);
			SqlAddParameter("m",TDATA[0]);
			if(!IsEmpty(faz))
			{
				SqlAddParameter("faz",faz);
			}
			if(!IsEmpty(sprz))
			{
				SqlAddParameter("sprz",sprz);
			}
			SqlOpenQuery();
		}

	}
}
