/*
 * Builds a report's data for one issue record, whose id is read from TK[0] and bound to
 * :_id_oc_wydanie in every query. It runs four queries in turn: the customer header, the receipt
 * documents linked through the issue's spec rows, the offer documents tied to those receipt rows,
 * and the issue's line items. Each query repeats the same steps: set the command, bind the id,
 * open slot 0 and read it. Because every query reuses slot 0, each result must be read before the
 * next command is set. When a header query finds no row, its result falls back to empty strings.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.M1.OCWydruki
{
public partial class BOCR05DEKLARACJA : ReportBase
{ 
public void A90()
    {
                       // The address column adds the town only when it differs from the post town,
                       // ignoring case and surrounding spaces. For example, miejsce "Lipno" with
                       // poczta "Lipno" gives just street, postcode and post town. The next column
                       // prefixes NIP only when it differs from the customer number.
                       kontr = @"
                       SELECT k.nazwa1,
                              k.nazwa2,
                              k.nazwa3,
                              coalesce(k.ulica||',','')||' '||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end||coalesce(k.kod||' ','')||coalesce(k.poczta,''),
                              case when k.nip <> k.nr_kontr then 'NIP '||k.nip||' ( Nr. klienta '||k.nr_kontr||' )' else '( Nr. klienta '||k.nr_kontr||' )' end, 
                               w.numer||'/'||w.rok_kal||' z dnia '||to_char(w.data,'dd.MM.yyyy')||' r.' 
                        FROM ocynk.oc_wydanie w 
                        JOIN kontr_perso k_p ON k_p.id = w.id_kontr_perso
                        JOIN kontr k ON k.id = k_p.id_kontr
                        WHERE w.id = :_id_oc_wydanie
                       ";
                SqlSetCommand( kontr);
                SqlAddParameterT<long>("_id_oc_wydanie",TK[0]);
                SqlOpenQuery(0);
                KONTR = (object[])ReadSelect( 0);
                // Six empty strings, one per selected column, keep later indexing of KONTR in
                // range when no issue matches.
                if(!IsSelect) KONTR=Tabl(new object[] {"","","","","",""});

     // distinct on p.id collapses repeats when several issue lines point at spec rows of the same
     // receipt.
     pz = @"
                       SELECT distinct on ( p.id ) p.numer||'/'||p.rok_kal||' z dnia '||to_char(p.data,'dd.MM.yyyy r.')  
                       FROM ocynk.oc_przyjecie p 
                       JOIN ocynk.oc_przyjecie_spec ps ON ps.id_oc_przyjecie = p.id 
                       JOIN kontr_perso k_p ON k_p.id = p.id_kontr_perso
                       JOIN kontr k ON k.id = k_p.id_kontr
                       WHERE ps.id in ( select id_oc_przyjecie_spec from ocynk.oc_wydanie_spec where id_oc_wydanie = :_id_oc_wydanie)
                       ";
                SqlSetCommand( pz);
                SqlAddParameterT<long>("_id_oc_wydanie",TK[0]);
                SqlOpenQuery(0);
                P = (object[])ReadSelect( 0);
                if(!IsSelect) P=Tabl(new object[] {""});

     // The offer is reached from the issue's spec rows through the receipt spec rows'
     // id_oc_oferta_spec, so only offers behind received items are listed.
     zlec = @"
                SELECT distinct on ( o.id ) o.numer||'/'||r.rejestr||'/'||o.rok_kal||' z dnia '||to_char(o.data,'dd.MM.yyyy r.')  
                       FROM ocynk.oc_oferta o
                       join ocynk.oc_rejestry r on r.id = o.id_oc_rejestry
                       join ocynk.oc_oferta_spec os ON os.id_oc_oferta = o.id 
                       JOIN ocynk.oc_przyjecie_spec ps ON ps.id_oc_oferta_spec = os.id 
                       JOIN kontr_perso k_p ON k_p.id = o.id_kontr_perso
                       JOIN kontr k ON k.id = k_p.id_kontr
                       WHERE ps.id in ( select id_oc_przyjecie_spec from ocynk.oc_wydanie_spec where id_oc_wydanie = :_id_oc_wydanie)
                       ";
                SqlSetCommand( zlec);
                SqlAddParameterT<long>("_id_oc_wydanie",TK[0]);
                SqlOpenQuery(0);
                Z= (object[])ReadSelect( 0);
                if(!IsSelect) Z=Tabl(new object[] {""});

 // The empty second column keeps three columns, with the item name last.
 s1 = @" SELECT 
                           o.lporz,
                           '',
                           --s.indek||' '||s.nazwa,
                           s.nazwa
                    FROM ocynk.oc_wydanie_spec o
                    JOIN mg_slin s on s.id = o.id_mg_slin 
                    WHERE o.id_oc_wydanie = :_id_oc_wydanie
                    ORDER BY o.lporz
             ";
                SqlSetCommand( s1);
                SqlAddParameterT<long>("_id_oc_wydanie",TK[0]);
                SqlOpenQuery(0);

    }
}
}
