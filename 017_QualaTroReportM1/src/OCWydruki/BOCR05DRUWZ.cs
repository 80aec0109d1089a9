/*
 * Gathers data for a printed document in three queries keyed by the TK array: TK[1] finds the
 * customer through a kontr_perso row, and TK[0] identifies the oc_wydanie release. Each query runs
 * in slot 0. The first two results are read into KONTR and KOM before the next command is set. The
 * last query, the release's line items, is opened but not read here, so its result stays in slot
 * 0.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR05DRUWZ : ReportBase
    {
        public void A90()
        {
            // The address is built from street, place, postcode and post town; the place is
            // included only when it differs from the post town after trimming and upper-casing. If
            // NIP is null, the comparison is unknown, so only the customer number is shown.
            kontr = @"
                        SELECT k.nazwa1,
                               k.nazwa2,
                               k.nazwa3,
                               coalesce(k.ulica||',','')||' '||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end||coalesce(k.kod||' ','')||coalesce(k.poczta,''),
                               case when k.nip <> k.nr_kontr then 'NIP '||k.nip||' ( Nr. klienta '||k.nr_kontr||' )' else '( Nr. klienta '||k.nr_kontr||' )' end 
                         FROM kontr_perso k_p
                         JOIN kontr k ON k.id = k_p.id_kontr
                         WHERE k_p.id = :_id_kontr_perso 
                       ";
            SqlSetCommand(kontr);
            SqlAddParameterT<long>("_id_kontr_perso", TK[1]);
            SqlOpenQuery(0, null);
            KONTR = ReadSelect(0);
            // With no matching row, blanks are used so KONTR is not left empty.
            if (!IsSelect)
                KONTR = Tabl("", "", "", "", "", "", "");

            SqlSetCommand(@" SELECT ocynk.depozyt_towar( :_id_oc_wydanie :: bigint, 'W' :: text) ", 0);
            SqlAddParameterT<long>("_id_oc_wydanie", TK[0]);

            SqlOpenQuery(0, null);

            KOM = ReadSelect(0);
            // Each line's description adds the project on a new line, plus a return note when
            // zwrot is set. nr_obcy becomes an empty string when no package row matches.
            s1 = @" SELECT ws.lporz,
                           --s.indek||'\n'||ws.nazwa,
                           ws.nazwa||coalesce('\n'||ps.projekt,'')||case when ws.zwrot then '\n'||'Zwrot towaru bez cynkowania' else '' end,
                           jm.jmiar,
                           null as ilosc,
                           ws.ilosc_kg as waga,
                           null as magazyn,
                           coalesce((select ' '||rok_kal||'/'||rejestr||'/'||zlecenie||' : '||paczkanr from dane.kra_to_dki_paczki where id =  ps.id_kr_paczki ),'') as nr_obcy,
                           'PZ '||p.numer||' z dnia '||to_char(p.data,'dd.MM.yyyy') as pz, 
                           'PP '||ps.lporz,
                            coalesce('Blaszka '||ps.blaszka_od||' - '||ps.blaszka_do,'')
                    FROM ocynk.oc_wydanie_spec ws
		            JOIN ocynk.oc_przyjecie_spec ps ON ps.id = ws.id_oc_przyjecie_spec
                    Join ocynk.oc_przyjecie p on p.id = ps.id_oc_przyjecie
                    JOIN mg_slin s ON s.id = ws.id_mg_slin
                    JOIN mg_jmiar jm ON jm.id = ws.id_mg_jmiar
                    WHERE ws.id_oc_wydanie = :_id_oc_wydanie
                    ORDER BY ws.lporz
             ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id_oc_wydanie", TK[0]);
            SqlOpenQuery(0, null);
        }
    }
}
