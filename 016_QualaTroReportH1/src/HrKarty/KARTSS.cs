/*
 * Prepares the social-benefits card report. A90 builds and opens a query of employees with their
 * newest address. A91 fills the title fields for the calculation year. A00 resets counters, runs
 * those two through RunAlgor and Header, then sets up the sort of "t".
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrKarty
{
  public partial class KARTSS : ReportBase
  {
    public void A90()
    {
      // For each person, max over the array keeps the address row with the greatest d_od text, of
      // kind 2 or with no kind given.
      s1 = @"
            	 SELECT per.nr_prac,
            		    per.nazwisko,
            		    per.imie,
            		    per.imie2,
            		    per.pesel,
            		    to_char(per.d_urodzenia, 'DD.mm.YYYY'),
            		    adres[2]||'  '||coalesce(adres[3],''),
            		    case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||(case when trim(coalesce(adres[5],''))='' then '' else ',' end)
            		         end||' '||coalesce(adres[5],'')||' '||coalesce(adres[6],'')||case when trim(coalesce(adres[7],''))='' then '' else '/'||adres[7] end,
            		    sortuj,
            		    per.id
            	FROM ka_perso per
            	LEFT JOIN ( select id_ka_perso, max(ARRAY[d_od::text, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu]) as adres
            			    from ka_adresy
            			    where coalesce(rodzaj,'2') = '2'
            			    group by id_ka_perso ) ad on ad.id_ka_perso = per.id
            	WHERE per.prac is not null
            	ORDER BY sort
            	";
      // Empty or "E" sorts by nr_prac, and any other value sorts by nazwisko; the key is padded to
      // 40 characters and then pesel to 11, so equal names order by pesel.
      if  (  sort.IsEmpty())
        s1 = s1.Replace("sortuj", "rpad(per.nr_prac,40)||lpad(per.pesel::text,11) as sort");
      else if(sort == "E")
        s1 = s1.Replace("sortuj", "rpad(per.nr_prac,40)||lpad(per.pesel::text,11) as sort");
      else if(sort == "N")
        s1 = s1.Replace("sortuj", "rpad(per.nazwisko,40)||lpad(per.pesel::text,11) as sort");
      else 
        s1 = s1.Replace("sortuj", "rpad(per.nazwisko,40)||lpad(per.pesel::text,11) as sort");
      // Replace is case-sensitive, so only the outer uppercase WHERE gets the condition, not the
      // subquery's lowercase where.
      if  (  WarSelekt != "")
        s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
      SqlSetCommand(s1);
      SqlOpenQuery();
    }
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Karta świadczeń socjalnych";
      raport_selekcja = false;
      raport_nazwa_rm1 = "za rok "+ToString(rokKalc);
      raport_nazwa_rm2 = "";
      RunAlgor("NAGLOWEK0");
    }

    public void A00()
    {
      p = 0;
      lp = 0;
      r = 0;
      suma = 0;
      ns = 0;
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      t2 = SqlZerujT(t2);
      TOrder = Tabl(8);
      TKumul = Tabl(51, 51, 0);
      SqlSorti("t", TOrder, TKumul);
    }
  }
}
