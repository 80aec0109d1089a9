/*
 * Builds a report about one person. It takes the selected ids and loads a single person row from a
 * table that depends on the panel. It then loads company header data and the person's latest
 * position, and finally runs the report's algorithm steps, header, footer and sort. Order matters:
 * T is replaced by the person row before T[2], T[4] and T[5] are used as query parameters.
 */
using System.Linq;

namespace QualaTro.Report.S1.SoltaRen
{
	public partial class BTS07RAP1 : QualaTro.Algor.ReportBase
	{
		public void A00()
		{
			pn = PanelName();
			st = GridSelRow();
			pierwsza_strona = true;
			T = ReadField(new[] {"id", "opis", "opis", "opis", "zlepr", "nr_prac"});
			if (IsEmpty(st))
			{
				// With no grid row selected, the id read from the form fields is used instead.
				st = ToString(T[0]);
			}
			;
			if(pn == "WS01")
			{
				// st may hold several comma-separated ids, but limit 1 keeps one row: for "5,7"
				// only the first by the given order is read.
				SqlSetCommand(" SELECT id, opis, opis,opis,zlepr,nr_prac from wp_osoby where id = any(string_to_array(:st, ',')::bigint[]) order by zlepr,osoba,opis limit 1");
				SqlAddParameterT<string>("st", st);
				SqlOpenQuery(71);
				T1 = ReadSelect(71);
			}else{
				SqlSetCommand(" SELECT id, opis, opis,opis,zlepr,nr_prac from st_osoba where id = any(string_to_array(:st, ',')::bigint[]) order by kods limit 1");
				SqlAddParameterT<string>("st", st);
				SqlOpenQuery(71);
				T1 = ReadSelect(71);
			}
			;
			// From here T holds the queried row, so T[2] is its third column, T[4] is zlepr and
			// T[5] is nr_prac.
			T = TablCopy(T1);
			SqlSetCommand(" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, naznip, miejsdata, godzmin, miejsc, bdo,(SELECT (SELECT zlew_nazwa FROM public.wpx_zlew WHERE oddz=wpx_nwod.oddz and zlew=wpx_nwod.zlew) FROM wpx_nwod WHERE (oddz||zlew||nwod)=:zlew :: text) ,replace(coalesce(iksys.parametry('KARTADRUKOSOBA'::text) ,''),':uzytkownik',(select real_name from iksys.users where user_name=current_user)) FROM    iksys.v_firma_naglowek ");
			SqlAddParameterT<string>("zlew", T[2]);
			SqlOpenQuery(77);
			TFIRMA = ReadSelect(77);
			// When zlepr is 'P' the person is matched by nr_prac, otherwise by nr_zlec. The query
			// returns the position and place names of the newest angaze on the newest contract,
			// with nulls turned into empty strings.
			s3 = "   \n                   select coalesce(a[1],''),coalesce(a[2],'') from (\n                    select \n                    \n                (select array[s.nazwa ,\n                   (SELECT (SELECT zlew_nazwa FROM public.wpx_zlew WHERE oddz=wpx_nwod.oddz and zlew=wpx_nwod.zlew) FROM wpx_nwod WHERE (oddz||zlew||nwod)=sub4||sub5 :: text)\n                     ] as a\n                    from ka_angaze a join ka_stanowiska s on s.id=a.id_ka_stanowiska and a.id_ka_umowy=u.id order by d_angazu desc limit 1)\n               \n                  from ka_perso p\n                  left join ka_umowy u on u.id_ka_perso=p.id\n                  where     case when :zlepr='P' then nr_prac=:nr else nr_zlec=:nr end\n                  order by u.id desc\n                    ) x\n                    ";
			SqlSetCommand(s3);
		
			SqlAddParameterT<string>("nr", T[5]);
			SqlAddParameterT<string>("zlepr", T[4]);
			SqlOpenQuery(77);
			OSOBA = ReadSelect(77);
			// With no row found, OSOBA still gets two empty columns.
			if(!IsSelect)
			{OSOBA = Tabl("", "");
			};
			PartAdd(true);
			fl = true;
			nowa = false;
			p1 = 1;
			raport = "BTS07RAP1";
			RunAlgor(raport, 90);
			// selekcja is true only while step 91 runs, and is reset before step 91 is set as the
			// header.
			selekcja = true;
			RunAlgor(raport, 91);
			selekcja = false;
			Header(raport, 91);
			Footer(raport, 92);
			TOrder = Tabl(7);
			TKumul = Tabl(20);
			SqlSorti("t", TOrder, TKumul);
		}
	}
}
