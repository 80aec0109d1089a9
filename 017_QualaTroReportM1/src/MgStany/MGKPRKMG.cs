/*
 * Builds a warehouse stock statistics report that sets each item's quantity from the mg_kpr
 * records against the mg_kmg card totals, keyed by warehouse, item and price, for a chosen year
 * and month. A00 drives the run: it measures a width, runs steps 89, 90 and 91, then sets up two
 * total rows and the sort. A89 copies the period fields into arok, amc and their _kal twins. A90
 * binds arok and amc as SQL parameters and A91 prints the _kal pair in the header, so A89 has to
 * run first.
 */
using System.Linq;

using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using QualaTro.Algor;
using QualaTro.Report.M1;


namespace QualaTro.Report.M1.MgStany {
  public partial class MGKPRKMG : ReportBase {
     public void A89() {
      arok_kal = rokKala;
      amc_kal = mcKala;
      arok = roka;
      amc = mca;
    }
    /// <summary>
    /// Rolls mg_kpr stock back to the chosen period. Current kpr stock (opera 1 at cena0, opera 7
    /// at cena_zc) is summed with the reversal of every later document, where later means a greater
    /// (rok, ksiegi, mc) row: with a_rok 2021 and a_mc 5, a document in month 6 of the same ksiegi
    /// counts. The result is full-joined with mg_kmg month totals, so a key found on one side only
    /// gets 0.00 on the other. The final inner joins drop keys with no warehouse, item or unit row.
    /// </summary>
    public void A90() {
      // 2021.11.22 nie chcialo filtrowac magazyu po indeksie jak go brakowalo w kpr
      // dodalem wycinanie tych wierszy
      s1 = $@"
            select rpad(magazyn,4,' ') as magazyn,
                   rpad(indek,14,' ') as indek,
                   sln.nazwa,
                   jmiar,
                   cena0,
                   kpr_stan,
                   kmg_stan
            from (
                  select coalesce(kpr.id_mg_magazyny,kmg.id_mg_magazyny) as id_mg_magazyny,
                         coalesce(kpr.id_mg_slin,kmg.id_mg_slin) as id_mg_slin,
                         coalesce(kpr.cena0,kmg.cena0) as cena0,
                         coalesce(kpr.stan,0.00) as kpr_stan,
                         coalesce(kmg.stan,0.00) as kmg_stan
                  from (
                         select id_mg_magazyny,id_mg_slin,cena0,sum(stan) as stan
                         from (
                               select velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0,kpr.stan
                               from mg_kpr kpr
                               left join mg_velsavik_pozycje poz on poz.id=kpr.id_mg_velsavik_pozycje
                               left join mg_velsavik velsavik on velsavik.id=poz.id_mg_velsavik
                               where kpr.opera='1' and stan<>0.0
                               union all
                               select velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena_zc,kpr.stan
                               from mg_kpr kpr
                               left join mg_velsavik_pozycje poz on poz.id=kpr.id_mg_velsavik_pozycje
                               left join mg_velsavik velsavik on velsavik.id=poz.id_mg_velsavik
                               where kpr.opera='7' and stan<>0.0
                               union all
                               select id_mg_magazyny,id_mg_slin,cena0,case when d.opera='1' or d.opera='4' then -ilosc else ilosc end as stan
                               from mg_velsavik_pozycje p
                               left join mg_velsavik d on d.id=p.id_mg_velsavik
                               where (rok,d.ksiegi,mc)>(:a_rok,:ksiegia,:a_mc) and d.opera in ('1','2','7','4','8')
                               union all
                               select id_mg_magazyny,id_mg_slin,cena_zc, -ilosc as stan
                               from mg_velsavik_pozycje p
                               left join mg_velsavik d on d.id=p.id_mg_velsavik
                               where (rok,d.ksiegi,mc)>(:a_rok,:ksiegia,:a_mc) and d.opera='7'
                              ) x
                         group by id_mg_magazyny,id_mg_slin,cena0
                        ) kpr
                  full join (
                             select kmg.id_mg_magazyny,id_mg_slin,cena0,stan
                             from mg_kmg         kmg
                             join mg_slin        sln on sln.id = kmg.id_mg_slin
                             join mg_magazyny    mag on mag.id = kmg.id_mg_magazyny
                             left join
                                       ( select  id_mg_kmg, sum( coalesce(mc_przychody_ilosc+zam_przychody_ilosc,0.00)-coalesce(mc_rozchody_ilosc+zam_rozchody_ilosc,0.00) ) as stan
                                         from mg_kmg_mc
                                         where mc<=:a_mc
                                         group by id_mg_kmg
                                       ) k_m on k_m.id_mg_kmg=kmg.id
                             where kmg.rok=:a_rok and kmg.ksiegi=:ksiegia and stan<>0.0
                            ) kmg on (kpr.id_mg_magazyny,kpr.id_mg_slin,kpr.cena0)=(kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0)
                  ) z
            JOIN mg_magazyny mag ON mag.id = z.id_mg_magazyny
            JOIN mg_slin     sln ON sln.id = z.id_mg_slin
            JOIN mg_jmiar    jmi ON jmi.id = sln.id_mg_jmiar
            WHERE TRUE
            order by magazyn,indek
                    ";
      // Only the outer clause spells WHERE in capitals and ends in TRUE, so a non-empty selection
      // is spliced in as WHERE filter AND TRUE.
      if ((WarSelekt!="")) {
        s1 = Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
      }
      SqlSetCommand((s1));
      //przypisanie parametrow
      SqlAddParameter("a_rok",arok);
      // a_mc bounds both sides: kpr documents after it are reversed, while kmg months up to and
      // including it are summed; a month whose receipt or issue pair adds to null counts as 0.00.
      SqlAddParameter("a_mc",amc);
      SqlAddParameter("ksiegia",ksiegia);
      SqlOpenQuery(0);
    }
    public void A91() {
      raport_strona = true; raport_move = true; raport_nazwa = "Statystyka kartotek magazynowych"; raport_selekcja = true;
      // The subtitle shows the _kal month and year, not the amc and arok the query uses.
      raport_nazwa_rm1 = MiesiacRok(amc_kal,arok_kal);;
      raport_nazwa_rm2 = "";;
      RunAlgor(("NAGLOWEK0"));;
      DruP(new string[]{"p21","Mg","Indeks","Nazwa asortymentu","J.m.","Cena","Ilość","Ilość","Ilość"});
      // The second header row labels the three quantity columns; the last one is the KMG minus KPR
      // difference.
      DruP(new string[]{"p22","  ","      ","                 ","    ","    ","KPR","KMG","KMG-KPR"});
    }
    public void A00(){
      f0 = ToInt(LengthText(("XXXXXXXXXXXX"),"Arial",8,0)); // dlugosc wspolna dla indeksow
      RunAlgor(raportShort, 89);
      // bledy keeps any value already set and becomes true only when it is empty.
      selekcja = true; bledy = IsEmpty(bledy)?true:bledy;
      RunAlgor(raportShort, 90);
      Header(raportShort, 91);
      lp_2 = 0; lp_3 = 0;
      // t2 and t3 start as identical blank rows of four empty texts and six zero decimals, reset
      // together with lp_2 and lp_3.
      t2 = Tabl("","","","",0.0M,0.0M,0.0M,0.0M,0.0M,0.0M);
      t3 = Tabl("","","","",0.0M,0.0M,0.0M,0.0M,0.0M,0.0M);
      TOrder = Tabl(0,1);
      TKumul = Tabl(4,0);
      SqlSorti("t",TOrder,TKumul);
    }
  }
}
