/*
 * Builds the data for a report of payment-demand items: it loads the print text for version
 * `wersja`, company details and an export path, then runs one query over `ks_wezwanie_poz`. That
 * query is sorted by an expression chosen from `sort_com` and may be narrowed to the grid's
 * selected rows. The only ordering rule is that `nazkon` must be read before `s2` is built,
 * because its value is pasted into the SQL text.
 */
using System.Linq;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.FiWezwanie
{
	public partial class BFR05DRU0: ReportBase
	{
		public void A90()
		{
			this.s1=@"
            		SELECT pozycja,
                           coalesce(nadruk,''),
                           case when coalesce(bold,false)= false then 0 else 1 end,
                           coalesce(lporz,0),
                           p.id 
            		FROM ks_opisy_druk_poz p
            		LEFT JOIN ks_opisy_druk o ON o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='W' AND coalesce(wersja,'')=:_wersja
            		ORDER BY pozycja,p.lporz
            	";
SqlSetCommand(s1);
SqlAddParameterT<string>(":_wersja" , wersja);
SqlOpenQuery();
// Loads the print rows just read, ordered by `pozycja` and then `lporz`, into the table named
// NADRUK.
DTVSqlLoad("NADRUK", 4);
SqlSetCommand(@" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 ");
SqlOpenQuery(6);
TFirma = (object[])ReadSelect(6);
TPath = GetPath();
			// If `GetPath()` returns an empty path, the `pathEports` setting is used instead.
			if (IsEmpty(@TPath))
				{
					TPath = GetPath("pathEports");
				}

SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
SqlOpenQuery();
NAZKON = (object[])ReadSelect(0);
// This first column is pasted into the SQL as an expression, not passed as a parameter, so it must
// be valid SQL.
nazkon = @NAZKON[0];
join_zapl="N";
RunAlgor("ROZSELECT",90);
            s2 = @"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(xxx.numer,'')::text,20,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,per.nazwisko,''),',',''),
            			  replace(coalesce(kon.nazwa2,per.imie,''),',',''),
            			  replace(coalesce(kon.nazwa3,''),',',''),
            			  coalesce(kon.kod,adr.kod_pocztowy,''),replace(coalesce(kon.poczta,kon.miejsce,adr.poczta,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,adr.ulica||' '||adr.nr_domu||coalesce('/'||adr.nr_lokalu,''),''),',',' '),coalesce(kon.nr_kontr,''),xxx.zlepr,xxx.id_kontr_perso::text]::text[],
            			  poz.nr_dowodu,
                            poz.d_dowodu,
                            poz.term_p,
                            poz.opis,
                            coalesce(poz.kwota,0) as saldo,
                            poz.dni_zwloki,
                            coalesce(poz.k_odsetek,0),
            			  0.00,
            			  0.00,
            			  poz.konto,
            			  sortuj,
                            rpad( "+nazkon+@" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            coalesce(xxx.numer,''::text) as numer,
                            coalesce(poz.status,false) as bloka,
                            xxx.data,
            			  xxx.id_kontr_perso,
            			  coalesce((select idoddz from iksys.nf_cnf limit 1)||'/','')
                   from ks_wezwanie_poz     poz
                   left join :select            on xxx.id=poz.id_ks_wezwanie
                   LEFT JOIN kontr_perso    k_p ON k_p.id = xxx.id_kontr_perso AND  k_p.kp::text = xxx.zlepr
                   LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                   LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                   left join (select distinct on (id_ka_perso) * from ka_adresy adr
            					where adr.rodzaj='2'  order by id_ka_perso,d_od DESC) adr on adr.id_ka_perso=per.id
                   where xxx.id is not null and 1=1
                   order by sort
                  ";
// This replaces the `sortuj` token in the select list and gives the `sort` column used by `order
// by sort`. For example, numer `A7` becomes `A7` followed by eight spaces.
sortuj=" rpad( xxx.numer::text,10,' ') as sort";
			if (@sort_com==1)
				{
					sortuj=" rpad( "+nazkon+" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
TKumul=Tabl(45);
				}

			if (@sort_com==2)
				{
					sortuj=" rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( "+nazkon+" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
TKumul=Tabl(55);
				}

			if (@sort_com==3)
				{
					// Zero-padding puts digit-only numbers in numeric order: `7` becomes
					// `0000000007`, which sorts before `0000000012`.
					sortuj=" lpad( xxx.numer::text,10,'0')||rpad( "+nazkon+" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
TKumul=Tabl(55);
				}

s2=Replace(s2,"sortuj",sortuj);
st=GridSelRow();
			// When rows are selected, `1=1` becomes a filter, so a selection of `12,15` gives
			// `xxx.id in (12,15)`.
			if (!IsEmpty(@st))
				{
					s2=Replace(s2,"1=1"," xxx.id in ("+st+")");
				}

SqlSetCommand(@s2);
SqlOpenQuery();
		}
	}
}
