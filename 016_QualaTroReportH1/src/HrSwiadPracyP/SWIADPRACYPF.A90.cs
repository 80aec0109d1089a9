/*
 * Builds the data for the "Świadectwo pracy" report. It reads the company row into TFirma and the
 * company's report settings into Firma, then derives the RTF output path. Finally it prepares and
 * opens one employee/contract query. That query can be narrowed by WarSelekt and takes datap as a
 * parameter.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

namespace QualaTro.Report.H1.HrSwiadPracyP
{
	/// <summary>Świadectwo pracy</summary>
	public partial class SWIADPRACYPF : QualaTro.Algor.ReportBase
	{
		public void A90()
		{
			{

				this.SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsc,regon,idfirm FROM iksys.v_firma1 ", 0);

				this.SqlOpenQuery(0);
				// The row is cast to an object array indexed in SELECT column order, so index 8 is
				// regon and index 9 is idfirm.
				this.TFirma = (object[])this.ReadSelect(0);

				// Null second and third name lines become empty strings; the other columns keep
				// any null.
				this.TFirma[1] = this.Coalesce(this.TFirma[1], "");

				this.TFirma[2] = this.Coalesce(this.TFirma[2], "");
				this.SqlSetCommand(" SELECT urlop_d_g_sw,nip_pesel_sw,okresy_stan_sw,info_ekw_sw FROM firma ", 0);

				this.SqlOpenQuery(0);
				this.Firma = (object[])this.ReadSelect(0);
				this.sciez = this.GetPath(0);
				// For example, if GetPath(0) returns "C:\R\" and regon is 123, the path becomes
				// "C:\R\SWIADPRACY123.RTF".
				this.sciezka = this.sciez + "SWIADPRACY" + this.TFirma[8] + ".RTF";
				// In the joined subqueries, max(ARRAY[...]) keeps, for each person or contract,
				// the array whose first element (the start date as text) sorts highest, giving the
				// latest address, engagement and contract record; elements are 1-based. End date
				// falls back to d_do, then to 'nadal'.
				this.s1 = @"
            		SELECT
            			  per.nr_prac,
            		       per.nazwisko,
            			  per.imie,
            			  to_char(per.d_urodzenia,'DD.mm.YYYY'),
            		       adres[2]||'  '||adres[3]||', '||case when adres[3]=adres[4] then '' else adres[4]||
            		       (case when trim(adres[5])='' then '' else ',' end)
            		       end||' '||adres[5]||' '||adres[6]||case when trim(adres[7])='' then '' else '/'||adres[7] end,
            			 to_char(d_start,'dd.mm.yyyy'::text),
            		      coalesce(coalesce(umowa[4],umowa[3]),'nadal'),
            			umowa[2],
            			st.nazwa,
            			angaz[2],
            			umowa[4] as d_end,
            			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='SWIADPRACY')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			rpad(nazwisko,60)||lpad(imie,60) as sort,
            			coalesce(pesel,''),
                     		um.id,
            			coalesce(k.stat,false),
            			per.id,
            			coalesce(per.imieo,''),
            			coalesce(per.imiem,''),
            			coalesce(per.nip,''),
            			coalesce(roz.opis,''),
            			umowa[6] as wypow_od,
            			umowa[7] as wypow_do,
            			coalesce(k.sygnatura,''),
            			coalesce(zaj_komor,'') as zaj_komor,
            			coalesce(inf_uzup,'') as inf_uzup,
            			(Select nazwa_sadp||' '||coalesce(adres_sadp,'') from ka_skl_kadrowe skl order by d_od desc limit 1) as sad
            		  FROM ka_umowy um
            		  JOIN ka_perso per ON per.id=um.id_ka_perso
            		LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,coalesce(kod_pocztowy,''),coalesce(poczta,''),coalesce(miejscowosc,''),
            		coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,'')]) as adres
            			   	FROM ka_adresy
            				WHERE coalesce(rodzaj,'2')='2'
            				GROUP BY id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = per.id
            		LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,etatc,id_ka_stanowiska::text]) as angaz
            			   	FROM ka_angaze
            				GROUP BY id_ka_umowy
            		  		   ) ang ON ang.id_ka_umowy = um.id
            		LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_od::text,formz,to_char(d_do,'dd.mm.yyyy'::text),to_char(d_end_umowy,'dd.mm.yyyy'::text),
            						id_ka_rozwiazanie::text,to_char(okrwyp_od,'dd.mm.yyyy'::text),to_char(okrwyp_do,'dd.mm.yyyy'::text)]) as umowa
            			   	FROM ka_umowa
            				GROUP BY id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = um.id
            		LEFT JOIN ka_stanowiska st on st.id = angaz[3]::int8
            		left join ka_rozwiazanie roz on roz.id=umm.umowa[5]::int8
            		left join
            			 (	select distinct on (id_ka_perso) id_ka_perso,coalesce(status,false) as stat,sygnatura
            				from pl_komornik
            				WHERE status=false and d_obciaz is null order by id_ka_perso,d_obciaz desc  ) k
            				on k.id_ka_perso=per.id
            		where per.prac is not null
            		ORDER BY sort
            		";
				if (this.WarSelekt != "")
				{
					// string.Replace is case-sensitive, so only the lowercase outer "where" gets
					// the extra condition while the uppercase subquery WHERE clauses stay
					// unchanged; any new lowercase "where" added to s1 would also receive it.
					this.s1 = this.s1.Replace("where", "where " + this.WarSelekt + " AND ");
				}

				this.SqlSetCommand(this.s1);

				// datap supplies the year passed to kadry.sygnatura for each employee's document
				// signature.
				this.SqlAddParameterT<System.DateTime>("datap", this.datap);

				this.SqlOpenQuery(0);
			}
		}
	}
}
#pragma warning restore CS1573
#pragma warning restore CS1591
