/*
 * Loads a receipt printout's data: the contractor behind contact person TK[1], plus a deposit
 * text, the contact person and the specification lines, all for receipt TK[0]. Each query runs in
 * order on shared state: set the command, bind its parameters, open it, then ReadSelect, with
 * IsSelect checked for an empty result. The specification query is opened here but not read.
 */
using System.Linq;
using QualaTro.Algor;
using Drawing = System.Drawing;

namespace QualaTro.Report.M1.OCWydruki {
    public partial class BOCR02DRUPZ : ReportBase {
        public void A90() {

            // The town is left out when it matches the post town after trimming and upper-casing.
            // The NIP is shown only when it differs from the client number, and a null NIP falls
            // to the client-number-only branch.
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
            SqlAddParameterT<long>("_id_kontr_perso",TK[1]);
            SqlOpenQuery();
            KONTR = ReadSelect();
            if (!IsSelect) {
                // Five empty strings match the five selected columns.
                KONTR = Tabl("","","","","");
            }
 



            SqlSetCommand(" SELECT ocynk.depozyt_towar( :_id_oc_przyjecie :: bigint, 'P' :: text) ");
            SqlAddParameterT<long>("_id_oc_przyjecie",TK[0]);
            SqlOpenQuery();
            // No empty default is set here, unlike the other reads.
            KOM = ReadSelect();
 
            kon = @" 
                    SELECT coalesce(k.imie,'')||' '||coalesce(k.nazwisko,'') as osoba,
                           k.tel_kom
                    FROM ocynk.oc_kontakt o
                    JOIN kontr_os_kontakt k ON k.id = o.id_kontr_os_kontakt
                    WHERE o.id_oc_przyjecie = :_id_oc_przyjecie
                  ";
            SqlSetCommand(kon);
            SqlAddParameterT<long>("_id_oc_przyjecie",TK[0]);
            SqlOpenQuery();
            KON  = ReadSelect();
            if (!IsSelect) {
                KON = Tabl("","");
            }

            // The quantity is always null, and the foreign number becomes an empty string when no
            // matching package row exists.
            s1 = @" SELECT ps.lporz,
                           --s.indek||'\n'||ps.nazwa,
                           ps.nazwa||coalesce('\n'||ps.projekt,''),
                           jm.jmiar,
                           null as ilosc,
                           ps.ilosc_kg as waga,
                           ps.blaszka_od||' - '||ps.blaszka_do,
                           coalesce((select ' '||rok_kal||'/'||rejestr||'/'||zlecenie||' : '||paczkanr from dane.kra_to_dki_paczki where id =  ps.id_kr_paczki ),'') as nr_obcy
                    FROM ocynk.oc_przyjecie_spec ps
                    JOIN mg_slin s ON s.id = ps.id_mg_slin
                    JOIN mg_jmiar jm ON jm.id = ps.id_mg_jmiar
                    WHERE ps.id_oc_przyjecie = :_id_oc_przyjecie
                    ORDER BY ps.lporz
             ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id_oc_przyjecie",TK[0]);
            SqlOpenQuery();

        }
    }
}
