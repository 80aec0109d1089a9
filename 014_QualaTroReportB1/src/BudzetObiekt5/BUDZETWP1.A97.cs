/*
 * Fetches the turnover rows of one calendar month from ks_planobroty for the given year, month,
 * ledgers and version, and loads them as result set 1 for the report. Each row gets a counterparty
 * description, built from person fields when p.zlepr is 'P' and from contractor fields otherwise,
 * and an account, built from the bank code, report number and item when a sl_bank row is found.
 * The extra filter in WarSelekt is merged into the query before it runs, and the column headers
 * are set afterwards.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
public partial class BUDZETWP1 : ReportBase
{
public void A97()
{
   // The ks_planzsz join matches on year, ledgers, version and all eight sub fields, and coalesce
   // makes a null sub field equal to an empty one. Sorting by id_planzsz, then date and document
   // number, keeps each plan item's rows together.
   s1 = @"
                                SELECT zsz.id as id_planzsz, o.id,
                                       o.mc_kal, o.sd, o.ndowo, o.lporz, to_char(o.d_dowodu,'yyyy-MM-dd'),
                                       o.nr_dowodu, o.opis,
                                       o.kwota,
                                       case
                                           when p.zlepr='P' then coalesce(per.nazwisko,'')||'  '||coalesce(per.imie,'')||'  '||coalesce(per.nr_pridep,'')
                                           else coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'')||' '||coalesce(kon.miejsce,'')||'  '||coalesce(kon.nip,'')||' '||coalesce(kon.nr_kontr,'')
                                       end as opis_kon,
                                       case when s.id is null then o.konto else s.kods||'.'||b.nr_rap||'.'||p.pozrap end as konto
                                FROM ks_planobroty o
                                left join ks_bank_poz p on p.id=o.id_ks_bank_poz
                                left join kontr_perso     k on k.id=p.id_kontr_perso
                                left join kontr    kon on p.zlepr='K' and k.id_kontr=kon.id
                                left join ka_perso per on p.zlepr='P' and k.id_perso=per.id
                                left join ks_bank b on b.id=p.id_ks_bank
                                left join sl_bank s on s.id=b.id_sl_bank
            			     left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja)
             				                             and coalesce(zsz.sub1,'')=coalesce(o.sub1,'')
            				                             and coalesce(zsz.sub2,'')=coalesce(o.sub2,'')
            				                             and coalesce(zsz.sub3,'')=coalesce(o.sub3,'')
            				                             and coalesce(zsz.sub4,'')=coalesce(o.sub4,'')
            				                             and coalesce(zsz.sub5,'')=coalesce(o.sub5,'')
            				                             and coalesce(zsz.sub6,'')=coalesce(o.sub6,'')
            				                             and coalesce(zsz.sub7,'')=coalesce(o.sub7,'')
            				                             and coalesce(zsz.sub8,'')=coalesce(o.sub8,'')
                                WHERE (o.rok_kal,o.mc_kal,o.ksiegi,o.wersja)=( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::smallint)
                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo
                              ";

   // The query text holds a single WHERE, so WarSelekt lands at the front of the filter and is
   // joined by AND to the parameter match.
   s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
   SqlSetCommand(s1);
   SqlAddParameter("arok", roka);
   SqlAddParameter("amc", mca);
   SqlAddParameter("aksiegi", ksiegia);
   // Only wersja is added with an explicit short type, matching its ::smallint cast in the query.
   SqlAddParameterT<short>("wersja", wersja);

   SqlOpenQuery(1);
   DTVSqlLoad(1,"S",0,1);

   // The header list and the array stored in tp3 both have nine entries, so they pair up by
   // position.
   Tabl(new object[] {"","Mc","Sd","Nd","Lp","Data","Nr dowodu","",""});

   tp3 = Tabl(new object[] {-1,4,5,6,7,8,9,10,11});
}
}
}
