/*
 * Prepares the query, title and hidden columns for an absence card report. For variant HR05V2 it
 * lists type-U records whose start date matches the period in Z[0], for the contracts in st;
 * otherwise it reads one record by T[0] and picks the title and layout from its category. The
 * chosen query then feeds cursor 0.
 */
using QualaTro.Algor;
using System.Linq;
using System.Linq.Expressions;

// KURCHY URLOPOWE
namespace QualaTro.Report.H1.HrMelvetec
{
	public partial class BHR11N1PDRU : ReportBase
	{

		public void A90()
		{
			// Column 9 is shown only when idfirm is "OPG".
			if (idfirm != "OPG")
				ColumnHide("p",9);
			// The CASE sorts kutyp into categories by regex, and the first match wins. For
			// example, a kutyp containing both C and U becomes 'C'. Unmatched types become 'N'.
			s0=@"
            	select extract(year from d_od)::int2,extract(month from d_od)::int2,p.nazwisko,p.imie,p.pesel,p.nr_prac,
            		case when kutyp ~'C|c|Z|S' then 'C'
            	    		when kutyp ~'U' and typ_u='W' then 'U'
            			when kutyp ~'U' and typ_u='P' then 'P'
                  	 when kutyp ~'E' then 'E'
            	    else 'N' end,
            		k.id_ka_umowy,
            		kutyp,k.id_ka_perso,rodzaj_nieob,k.id,k.rok,k.mc
            		from ka_kurch k
            		left join  ka_kcslow  kc on kc.kuide=k.kuide
            		join ka_umowy u on k.id_ka_umowy=u.id
            		join ka_perso p on u.id_ka_perso=p.id
            		where k.id=:_id::int8
            			";
			// Alternate table set used when _zlepr is "Z"; the worker number is nr_zlec unless the
			// contract's zlepr is 'P'.
			s1=@"
            	select extract(year from k.d_od)::int2,extract(month from k.d_od)::int2,p.nazwisko,p.imie,p.pesel,
            		case when u.zlepr='P' then p.nr_prac else p.nr_zlec end,
            		case when kutyp ~'C|c|Z|S' then 'C'
            	    		when kutyp ~'U' and typ_u='W' then 'U'
            			when kutyp ~'U' and typ_u='P' then 'P'
                  	 when kutyp ~'E' then 'E'
            	    else 'N' end,
            		k.id_ka_umowa,
            		kutyp,k.id_ka_perso	,rodzaj_nieob,k.id,k.rok,k.mc
            		from ka_kurchb k
            		left join  ka_kcslow  kc on kc.kuide=k.kuide
            		join ka_umowa u on k.id_ka_umowa=u.id
            		join ka_perso p on u.id_ka_perso=p.id
            		where k.id=:_id::int8
            			";
                // The period and the contract list are spliced into the SQL text. DISTINCT ON
                // keeps one row per contract.
                s2 = @"
            	select * from (
            	select distinct on (id_ka_umowy) *
            	from (
            	select extract(year from d_od)::int2,extract(month from d_od)::int2,p.nazwisko,p.imie,p.pesel,p.nr_prac,
            		case when kutyp ~'C|c|Z|S' then 'C'
            	    		when kutyp ~'U' and typ_u='W' then 'U'
            			when kutyp ~'U' and typ_u='P' then 'P'
                  	 when kutyp ~'E' then 'E'
            	    else 'N' end,
            		k.id_ka_umowy,
            		kutyp,k.id_ka_perso,rodzaj_nieob,k.id,k.rok,k.mc
            		from ka_kurch k
            		left join  ka_kcslow  kc on kc.kuide=k.kuide
            		join ka_umowy u on k.id_ka_umowy=u.id
            		join ka_perso p on u.id_ka_perso=p.id
            		where kutyp ~'U' and d_od::text~':okres_zatr'  and	k.id_ka_umowy in ("+st+@")
                    ) x ) x
            	  order by nazwisko,imie
             			";
			if (pn=="HR05V2")
			{
				tyt="Karta urlopowa";
				ColumnHide("p",3);
				ColumnHide("p",4);
				ColumnHide("p",5);
				ColumnHide("p",10);
				s2=Replace(s2, ":okres_zatr", Z[0]);
				s0=s2;
				// Z[0] is read as year in characters 0–3 and month in characters 5–6.
				_rok=ToInt(Substring(Z[0],0,4));
				_mc=ToInt(Substring(Z[0],5,2));
				// A placeholder row with category "U" at index 6 stands in for the single record
				// read in the other branch.
				DANE=Tabl(0,0,"","","","","U",0,"",0,"",0,0,0);
			}
			else
			{
				if (_zlepr=="Z")
					s0=s1;
				s0=Replace(s0,":_id",ToString(T[0]));
				SqlSetCommand(s0);
				SqlOpenQuery(8);
				DANE=ReadSelect(8);
				// Year and month come from the record's d_od.
				_rok=DANE[0];
				_mc=DANE[1];
				// Category 'N' matches no branch, so the title stays unset and no extra columns
				// are hidden.
				if (DANE[6]=="C")
				{
					tyt="Karta chorobowa";
					ColumnHide("p",6);
				}
				else if ((DANE[6]=="U")||DANE[6]=="P")
				{
					tyt="Karta urlopowa";
					ColumnHide("p",3);
					ColumnHide("p",4);
					ColumnHide("p",5);
					ColumnHide("p",10);
				}
				else if (DANE[6]=="E")
				{
					tyt="Podstawy do ekwiwalentu";
					ColumnHide("p",3);
					ColumnHide("p",4);
					ColumnHide("p",5);
					ColumnHide("p",10);
				}
            }
			// In the single-record branch this re-runs the same query on cursor 0 for the report
			// body.
			SqlSetCommand(s0);
			SqlOpenQuery(0);
		}

	}
}
