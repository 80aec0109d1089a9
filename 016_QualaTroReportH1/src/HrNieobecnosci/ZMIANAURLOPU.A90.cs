/*
 * Builds and opens this report's query. First the selected calendar month is turned into its last
 * and first day as yyyyMMdd text. Then a query over contracts, joined with person, workplace,
 * latest engagement category and department dictionary and carrying the 'Razem' service-length row
 * as of datap, is assembled from three fragments whose placeholder tokens are replaced with
 * filters.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class ZMIANAURLOPU: ReportBase
    {
        public void A90()
        {
            // Column one is the month's last day, column two its first: month 3 pads to "03" and
            // maxday supplies 31, giving the year plus "0331" and "0301". As yyyyMMdd text they
            // compare correctly as plain strings.
            SqlSetCommand("select :r||lpad(:m::text,2,'0')||place.maxday(:r::int2,:m::int2),:r||lpad(:m::text,2,'0')||'01' ");
            SqlAddParameterT<Int16>("r", rokKal);
            SqlAddParameterT<Int16>("m", mcKal);
            SqlOpenQuery();
            DBE = ReadSelect();
            s1 = "\r\n            select\r\n            \t nr_prac,nazwisko||' '||imie,dzial,kategoria,\r\n            \t staz[1]::int2 as p_rok,staz[2]::int2 as p_mc,staz[3]::int2 as p_dni,\r\n                  staz[4]::int2 as b_rok,staz[5]::int2 as b_mc,staz[6]::int2 as b_dni,\r\n                  staz[7]::int2 as p_rok,staz[8]::int2 as p_mc,staz[9]::int2 as p_dni,\r\n            \t staz[7]::integer,\r\n            \t staz[11]::integer as wyksz,\r\n            \t staz[10]::date,\r\n            \t prdz2,\r\n            \t staz[7]::integer+staz[11]::integer as suma_lat\r\n            \tfrom\r\n            \t (\r\n            \t\tselect\r\n            \t\t  \tp.nr_prac,\r\n            \t\t        p.nazwisko,\r\n            \t\t\tp.imie,\r\n            \t\t\tz.dzial,\r\n            \t\t     (select array[p_lata::text,p_mc::text,p_dni::text,b_lata::text,b_mc::text,b_dni::text,r_lata::text,r_mc::text,r_dni::text,data_nabycia::text,wyksztalcenie::text] from\t kadry.przebieg_pracy_zawodowej(z.id_ka_perso:: bigint,:_data::date)\r\n            \t\t\t\t\tx (nazwa text,p_lata int,p_mc int,p_dni int, b_lata int,b_mc int,b_dni int,\r\n            \t\t\t\t\t    r_lata int,r_mc int,r_dni int, data_nabycia date\t,\r\n            \t\t\t\t\t\twyksztalcenie integer,wyksztalcenie_opis text) where x.nazwa='Razem'\r\n            \t\t\t) as staz,\r\n            \t\t\tz.grupa_st,\r\n            \t\t\tang.kategoria,\r\n            \t\t\tm.prdz2,\r\n            \t\t\tz.id\r\n            \t\tfrom ka_umowy z\r\n            \t\tleft join ka_miejsce_prac m on m.id=id_ka_miejsce_prac\r\n            \t\tleft join\r\n            \t\t\t\t(select  distinct on (id_ka_umowy) id_ka_umowy,kategoria from ka_angaze\r\n            \t\t\t\t\torder by id_ka_umowy,d_angazu DESC\r\n            \t\t\t   ) ang\ton z.id=ang.id_ka_umowy\r\n            \t\tleft join\r\n            \t\t\t(SELECT dz.kods, dz.opis  FROM ka_slownik s\r\n            \t\t\t   \t LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik\r\n            \t\t\t \t\t AND s.kods::text = 'DZIAŁ'::text) sp ON z.dzial::text = sp.kods::text\r\n            \t\tleft join ka_perso p  on p.id=z.id_ka_perso\r\n            \t\t where kadry.where_dzial(sp.kods||' '||sp.opis::text) and 1=1\r\n            \t) d\r\n            ";
            s2 = "	WHERE 2=2 ";
            s3 = " order by nazwisko ";
            // The user condition goes right after WHERE and is joined by AND to the 2=2
            // placeholder, so the clause stays valid.
            if (WarSelekt != "" && WarSelekt != "WarSelekt" && !IsEmpty(WarSelekt)) {s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");}
            // With an id, only that row is kept, and its condition lands before any user
            // condition. Without one, rows where staz[7]+staz[11] equals 10 are kept, and the
            // inner 1=1 becomes a period-overlap test: start on or before the month's last day and
            // end not before its first, with a missing end treated as far future.
            if (!IsEmpty(T[0])) {s2 = Replace(s2, "WHERE", "WHERE id=:_id AND ");}
            else {s2 = Replace(s2, "2=2", " (staz[7]::integer+staz[11]::integer)=10 ");
                  s1 = Replace(s1, "1=1", "to_char(z.d_start,'yyyyMMdd')<=:db and ( not coalesce(to_char(z.d_end,'yyyyMMdd'),'20991230')<:de) ");}

            h1= s1 + s2 + s3;
            SqlSetCommand(h1);
            SqlAddParameterT<Int16>("r", _roki);
            // DBE[0] is the month's last day and DBE[1] its first, as read from the first query.
            SqlAddParameterT<String>("db", DBE[0]);
            SqlAddParameterT<String>("de", DBE[1]);
            SqlAddParameterT<long>("_id", T[0]);
            SqlAddParameterT<DateTime>("_data", datap);
            SqlOpenQuery();
        }
    }
}
