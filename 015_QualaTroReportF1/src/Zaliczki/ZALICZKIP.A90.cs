/*
 * Builds and opens the report query for advance payments. It selects rows from v_zaliczka with the
 * linked contractor or person details, filters them by the cancellation flag, the requested status
 * and any extra selection condition, and orders them by kind, person and advance number. The
 * shared fields s1, s2 and s3 are filled in turn, then joined into h1 and the command.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zaliczki
{
    public partial class ZALICZKIP : ReportBase
    {
        public void A90()
        {
            // The kp code picks where nip and prac come from: K takes the contractor's NIP and
            // short name, while P and Z take a person's number and surname plus first name. Any
            // other code leaves nip null and prac empty. sort pads rodz to four digits (7 becomes
            // 0007), then pads surname and first name to fixed widths.
            s1 = @"
            select
            	coalesce(zal.nr_zal::varchar,'')::varchar				as nr_zali,
            	case when kope.kp='K' then kontr.nip::varchar
            		when kope.kp='P' then kont.nr_pridep
            		when kope.kp='Z' then kont.nr_pridez
            		 end					as nip,
            	case when kope.kp='K' then kontr.skrot::varchar
            		when kope.kp~'P|Z' then coalesce(kont.nazwisko,'')||' '||coalesce(kont.imie,'')
            		else '' end	as prac,
            	to_char(zal.d_pobrania,'dd.mm.yyyy'::text)				as d_pobrania,
            	coalesce(zal.kwota,0.00)							as kwota,
            	coalesce(zal.kw_roz,0.00)							as kwotaroz,
            	coalesce(zal.status,'')								as status,
            	''::varchar										as nr_fak,
            	''::varchar										as pozyc,
            	coalesce(zal.kods,'')								as kods,
            	zal.nr_rap::varchar									as nr_rap,
            	zal.pozyc::varchar									as pozycrap,
            	coalesce(zal.sd,'')									as sd,
            	zal.ndowo::varchar									as ndowo,
            	zal.id::varchar 									as id,
            	zal.rok											as rok,
            	coalesce(zal.kwota,0.00)							as kwota1,
            	coalesce(zal.kw_roz,0.00)							as kwotaroz1,
            	zal.id_kontr_perso::varchar							as id_kontr_perso,
            	0::int2											as lp,
            	coalesce(kope.kp,' ') 								as kp,
            	zal.rodz 											as rodz,
            	lpad(zal.rodz::text,4,'0')||rpad(kont.nazwisko,60,' ')||rpad(kont.imie,30,' ')   as sort,
            	lit.wartosc||' '||lit.opis							as nazwarej,
            	zal.opis											as opis
            	FROM v_zaliczka zal
            	left join kontr_perso kope on zal.id_kontr_perso=kope.id
            	left join kontr kontr on kope.id_kontr=kontr.id
            	left join ka_perso kont on kope.id_perso=kont.id
            	left join iksys.sl_literalny lit on lit.id=zal.rodz";
        
            // Unless anul is set, cancelled advances are left out.
            if((bool)!anul){
                s2=" WHERE true and zal.anul=false ";}
            else{
                s2=" WHERE true ";}

            zmien = astatus;

            if((bool)IsEmpty(zmien)){

                // An empty status is treated as 3, which keeps the clause chosen above with no
                // status filter.
                zmien = "3";
            }

            // Statuses 1 and 2 replace the whole clause, limiting rows to status '*' or '-' while
            // keeping the cancellation rule.
            if ((bool)(zmien == "1"))
            {
                if ((anul == false))
                {
                    s2 = " WHERE true and zal.anul=false and zal.status= '*' ";
                }
                else
                {
                    s2 = " WHERE true and zal.status= '*' ";
                }
            }
            if ((bool)(zmien == "2"))
            {
                if ((anul == false))
                {
                    s2 = " WHERE true and zal.anul=false and zal.status= '-' ";
                }
                else
                {
                    s2 = " WHERE true and zal.status= '-' ";
                }
            }
            s3 = @"order by rodz,prac,nr_zali ";
            if((bool)(WarSelekt!=""))
            {
                // Every clause starts with ' WHERE ', so the extra condition goes right after it:
                // with x, ' WHERE true ' becomes ' WHERE x AND true '.
                s2= Replace(s2, " WHERE ", " WHERE " + WarSelekt + " AND ");

            }

            // h1 keeps the full query text alongside the command.
            h1= s1+s2+s3;
            SqlSetCommand(s1 + s2 + s3);
            SqlAddParameter("roki", roka);
            SqlAddParameter("mies", mca);


            SqlOpenQuery(0);
        }
    }
}
