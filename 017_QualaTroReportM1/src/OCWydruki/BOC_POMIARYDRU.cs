/*
 * Prepares the data for a measurement report in two queries that run in order. A90 first reads one
 * header row for the record whose id is TK[0] into KONTR. It then uses that row's ninth field,
 * pz.id, to select every measurement row under the same pz record. Each query goes through
 * SqlSetCommand, SqlAddParameterT and SqlOpenQuery, in that order.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOC_POMIARYDRU : ReportBase
    {
        public void A90()
        {
            // The address column adds k.miejsce only when it differs from k.poczta, ignoring case
            // and outer spaces. Each null part is dropped through coalesce. The id column shows
            // the NIP only when it differs from nr_kontr; a null nip makes the comparison null and
            // falls to the else branch.
            kontr = @"
                        SELECT k.nazwa1,
                               k.nazwa2,
                               k.nazwa3,
                               coalesce(k.ulica||',','')||' '||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end||coalesce(k.kod||' ','')||coalesce(k.poczta,''),
                               case when k.nip <> k.nr_kontr then 'NIP '||k.nip||' ( Nr. klienta '||k.nr_kontr||' )' else '( Nr. klienta '||k.nr_kontr||' )' end, 
                               o.numer||'/'||r.rejestr||'/'||o.rok_kal,
                               to_char(pz.data, 'dd.MM.yyyy r.')||' PZ '||pz.numer||'/'||pz.rok_kal,    
                               sl.nazwa,
                               pz.id

                        FROM ocynk.oc_odwieszanie_spec os
                        JOIN ocynk.oc_podwieszanie_spec ps on ps.id = os.id_oc_podwieszanie_spec 
                        JOIN ocynk.oc_przyjecie_spec p on p.id = ps.id_oc_przyjecie_spec 
                        JOIN ocynk.oc_przyjecie pz on pz.id = p.id_oc_przyjecie
                        LEFT JOIN ocynk.oc_oferta_spec s on s.id = p.id_oc_oferta_spec
                        LEFT JOIN ocynk.oc_oferta o on o.id = s.id_oc_oferta
                        LEFT JOIN ocynk.oc_rejestry r on r.id = o.id_oc_rejestry
                        JOIN mg_slin sl on sl.id = coalesce(s.id_mg_slin,p.id_mg_slin)
                        JOIN kontr_perso k_p ON k_p.id = Coalesce(o.id_kontr_perso,pz.id_kontr_perso)
                        JOIN kontr k ON k.id = k_p.id_kontr
                        WHERE os.id = :_id_oc_odwieszanie_spec
                        LIMIT 1
                       ";

            SqlSetCommand(kontr);
            // TK[0] identifies the oc_odwieszanie_spec row; LIMIT 1 keeps only one row even if the
            // joins multiply it.
            SqlAddParameterT<long>("_id_oc_odwieszanie_spec",TK[0]);

            SqlOpenQuery();
            // KONTR keeps the nine columns in select order, so KONTR[8] is pz.id.
            KONTR = ReadSelect();

            // When no row matches, KONTR gets nine empty fields, one for each selected column.
            if (!IsSelect)
                KONTR = Tabl("", "", "", "", "", "", "", "", "");

            // The query is filtered by the pz record, not the single spec row, so it returns
            // measurements for all of that record's items.
            s1 = @" SELECT p.id,
                           p.lporz,
                           p.pomiar1,
                           p.pomiar2,
                           p.pomiar3,
                           p.pomiar4,
                           p.pomiar5,
                           p.pomiar_srednia,
                           p.d_pomiar,
                           p.osoba_pomiar,
                           p.numer_pomiar,
                           pp.lporz,
                           pp.nazwa,
                           pp.blaszka_od,
                           pp.ilosc_kg,
                           pp.id
                    FROM ocynk.oc_odwieszanie_spec_pomiary p
                    JOIN ocynk.oc_odwieszanie_spec os on os.id = p.id_oc_odwieszanie_spec
		            JOIN ocynk.oc_podwieszanie_spec ps on ps.id = os.id_oc_podwieszanie_spec
		            JOIN ocynk.oc_przyjecie_spec pp on pp.id = ps.id_oc_przyjecie_spec
		            JOIN ocynk.oc_przyjecie pz on pz.id = pp.id_oc_przyjecie
                    --WHERE p.id_oc_odwieszanie_spec = :_id_oc_odwieszanie_spec
                    WHERE pz.id = :_id_oc_przyjecie
                    ORDER BY pp.id, p.id
             ";

            SqlSetCommand(s1);
            // This links the second query to the first: KONTR[8] must have been read before this
            // call.
            SqlAddParameterT<long>("_id_oc_przyjecie",KONTR[8]);
            // The result is opened here but not read in this method.
            SqlOpenQuery();

        }
    }
}
