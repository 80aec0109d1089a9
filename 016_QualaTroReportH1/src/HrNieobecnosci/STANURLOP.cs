/*
 * Builds and runs a PostgreSQL query that totals leave records per employee contract for year
 * rokKala up to month mcKala. It splits the totals into a balance left over and use in the current
 * period. The SQL text lives in s1 and is edited in place: a sortuj placeholder becomes an ORDER
 * BY expression picked by sort, and an optional WarSelekt condition is spliced after the outer
 * WHERE. Only after both edits is the text passed to SqlSetCommand, bound to a_rok and a_mc, and
 * opened.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrNieobecnosci
{
  public partial class STANURLOP : ReportBase
  {
    public void A90()
    {
      // The inner query maps each leave row by its rodzaj code: Z feeds dni_z/min_z, N or D feed
      // dni_n/min_n, and W adds to while K subtracts from dni_w/min_w, with hours counted as
      // hours*60 plus minutes. The outer query sums these per contract. When min_z minus min_w is
      // zero or less, the _zal columns are 0 and the shortfall is taken off current use. For
      // example, min_z 600, min_w 900 and min_n 1000 give godz_biez 11 and min_biez 40. Only rows
      // whose limit_wspol matches 1 or 2 and that pass kadry.where_dzial are kept.
      this.s1 = (object) "\r\n            \tSELECT\r\n            \t\tnr_prac,\r\n            \t\tnazwisko,\r\n            \t\timie,\r\n            \t\tlimit_wspol,\r\n            \t\tsum(dni_n),\r\n            \t\tsum(min_n)/60 as godz_n,\r\n            \t\tsum(min_n)%60 as min_n,\r\n            \t\tcase when ((sum(min_z) - sum(min_w)) <= 0.0) then 0 else sum(dni_z)::integer  - sum(dni_w)::integer  end as dni_zal,\r\n            \t\tcase when ((sum(min_z) - sum(min_w)) <= 0.0) then 0 else floor((sum(min_z) - sum(min_w))/60)::integer  end  as godz_zal,\r\n            \t\tcase when ((sum(min_z) - sum(min_w)) <= 0.0) then 0 else mod(sum(min_z) - sum(min_w),60)::int2 end as min_zal,\r\n            \t\tcase when ((sum(min_z) - sum(min_w)) <= 0.0) then (sum(dni_n) -(sum(dni_w)-sum(dni_z)))::integer  else sum(dni_n)::integer  end as dni_n,\r\n            \t\tcase when ((sum(min_z) - sum(min_w)) <= 0.0) then floor((sum(min_n)-(sum(min_w) - sum(min_z)))/60)::integer  else floor(sum(min_n)/60)::integer  end as godz_biez,\r\n            \t\tcase when ((sum(min_z) - sum(min_w)) <= 0.0) then mod(sum(min_n)-(sum(min_w) - sum(min_z)),60)::integer else mod(sum(min_n),60)::integer end as min_biez,\r\n                      kategoria,\r\n            \t\tdzial,\r\n            \t\tsort,\r\n            \t\tprdz2,\r\n            \t\tetatc,\r\n            \t\tumowa_do,\r\n            \t\tumowa_nr\r\n            \t\tFROM (\r\n            \t\t\tSELECT\r\n            \t\t\t\tum.id as sort,\r\n                               case when per.prac='A' then true else false end as prac,dzial,grupa_st,um.d_end,\r\n            \t\t\t\tcoalesce(slo.limit_wspol,1::varchar) as limit_wspol,\r\n            \t\t\t\tper.nr_prac as nr_prac,\r\n            \t\t\t\tper.nazwisko,\r\n            \t\t\t\tper.imie,\r\n            \t\t\t\turl.kuide,\r\n            \t\t\t\trodzaj,\r\n            \t\t\t\tcase when trim(url.rodzaj)='Z' then coalesce(dni_robocz,0) else 0 end as dni_z,\r\n            \t\t\t\tcase when trim(url.rodzaj)='Z' then coalesce(coalesce(godz_robocz*60,0)+coalesce(min_robocz,0),0) else 0 end as min_z,\r\n            \t\t\t\tcase when (trim(url.rodzaj)='N' OR trim(url.rodzaj)='D') then coalesce(dni_robocz,0) else 0 end as dni_n,\r\n            \t\t\t\tcase when (trim(url.rodzaj)='N' OR trim(url.rodzaj)='D') then coalesce(coalesce(godz_robocz,0)*60+coalesce(min_robocz,0),0) else 0 end as min_n,\r\n            \t\t\t\tcase when trim(url.rodzaj)='W' then coalesce(dni_robocz,0) else 0 end\r\n            \t\t\t\t+ case when trim(url.rodzaj)='K' then coalesce(-dni_robocz,0) else 0 end as dni_w,\r\n            \t\t\t\tcase when trim(url.rodzaj)='W' then coalesce(coalesce(godz_robocz*60,0)+coalesce(min_robocz,0),0) else 0 end\r\n            \t\t\t\t+ case when trim(url.rodzaj)='K' then coalesce(coalesce(-godz_robocz*60,0)+coalesce(-min_robocz,0),0) else 0 end as min_w,\r\n                               (select kategoria from ka_angaze ang where ang.id_ka_umowy=um.id order by d_angazu desc limit 1) as kategoria,\r\n            \t\t\t\tmp.prdz2,\r\n            \t\t\t\tetatc,\r\n            \t\t\t\tumowa[2] as umowa_do,\r\n            \t\t\t\tumowa[3] as umowa_nr\r\n            \t\t\tFROM ka_umowy um\r\n            \t\t\tJOIN ka_perso per ON per.id = um.id_ka_perso\r\n            \t\t\tLEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_od::text,to_char(coalesce(d_rozwiazania,d_do),'dd.mm.yyyy'::text),numer::text]) as umowa\r\n            \t\t\t   \tfrom ka_umowa\r\n            \t\t\t\twhere rodzaj_um='P'\r\n            \t\t\t\tgroup by id_ka_umowy\r\n            \t\t  \t\t   ) umm ON umm.id_ka_umowy = um.id\r\n            \t\t\tLEFT JOIN (select distinct on (id_ka_umowy) id_ka_umowy,etatc,kategoria\r\n            \t\t\t\t\tfrom ka_angaze uw\r\n            \t\t\t\t\twhere extract('year' from d_angazu)<=:a_rok\r\n            \t\t\t\t\torder by id_ka_umowy,d_angazu DESC) a on a.id_ka_umowy=um.id\r\n            \t\t\tLEFT JOIN ka_urlopy url ON url.id_ka_umowy = um.id  and url.rok_w=:a_rok and (url.mc_w is null or url.mc_w <=:a_mc)\r\n            \t\t\tLEFT JOIN ka_kcslow slo ON slo.kuide = url.kuide\r\n            \t\t\tLEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac\r\n            \t\t     left join\r\n            \t\t\t(SELECT dz.kods, dz.opis  FROM ka_slownik s\r\n            \t\t\t   \t LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik\r\n            \t\t\t \t\t AND s.kods::text = 'DZIAŁ'::text) sp ON um.dzial::text = sp.kods::text\r\n            \t\t\twhere kadry.where_dzial(sp.kods||' '||sp.opis::text) and  slo.limit_wspol~'1|2'\r\n            \t\t\t ) x\r\n                 WHERE true\r\n            \tgroup by x.nr_prac,x.nazwisko,x.imie,x.limit_wspol,x.kategoria,x.dzial,x.prdz2,x.etatc,x.umowa_do,x.umowa_nr,x.sort\r\n            \tORDER BY sortuj\r\n            \t";
      // An empty or unknown code orders by surname. Each key right-pads the name to 40 characters
      // and left-pads the contract id to 10, so id 9 sorts before id 10 under one name, and
      // limit_wspol breaks ties.
      if (IsEmpty(this.sort))
      {
        this.s1 = Replace(this.s1, "sortuj", "rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol");
      }
      else if (this.sort == "E")
      {
        // Employee numbers are compared as padded text, not as numbers.
        this.s1 = Replace(this.s1, "sortuj", "rpad(nr_prac::text,40)||lpad(sort::text,10),limit_wspol ");
      }
      else if (this.sort == "N")
      {
        this.s1 = Replace(this.s1, "sortuj", "rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
      }
      else if (this.sort == "D")
      {
        // D and M put a 6-character dzial or prdz2 prefix before the name key, so rows group by
        // that field first.
        this.s1 = Replace(this.s1, "sortuj", "rpad(dzial,6)||rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
      }
      else if (this.sort == "M")
      {
        this.s1 = Replace(this.s1, "sortuj", "rpad(prdz2::text,6)||rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
      }
      else
      {
        this.s1 = Replace(this.s1, "sortuj", "rpad(nazwisko,40)||lpad(sort::text,10),limit_wspol ");
      }
      // The condition lands after WHERE true, the only upper-case WHERE in the text, and is
      // followed by AND so the true still closes it. It must be valid SQL over the columns of the
      // inner query x.
      if (this.WarSelekt != "")
      {
        this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");
      }
      // The command takes the final text, so any edit to s1 must come before this call.
      SqlSetCommand(this.s1);
      // a_rok limits leave rows to that year and engagements to those dated in or before it, while
      // a_mc keeps leave rows with no month or a month up to it.
      SqlAddParameterT<short>("a_rok", this.rokKala);
      SqlAddParameterT<short>("a_mc", this.mcKala);
      this.SqlOpenQuery(0, (string) null);
    }
  }
}
