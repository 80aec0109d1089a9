/*
 * Loads the header data for a report about one intake record, running three SQL queries in turn
 * through the shared command, parameter, open and read helpers. The customer query takes its key
 * from TK[1] and the other two take theirs from TK[0].
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUO : ReportBase
    {
        public void A90()
        {
            // The address puts the locality before the postcode only when it differs from the post
            // town, ignoring case and surrounding spaces, so "Main, X, 00-000 Y" but "Main, 00-000
            // Y" when both are Y.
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
            SqlOpenQuery();
            KONTR = (object[])ReadSelect();
            // When no row is found, empty strings are used so later reads need no null checks.
            if (!IsSelect) KONTR = Tabl("", "", "", "", "", "", "");

            kon = @" 
                    SELECT coalesce(k.imie,'')||' '||coalesce(k.nazwisko,'') as osoba,
                           k.tel_kom
                    FROM ocynk.oc_kontakt o
                    JOIN kontr_os_kontakt k ON k.id = o.id_kontr_os_kontakt
                    WHERE o.id_oc_przyjecie = :_id_oc_przyjecie
                  ";
            SqlSetCommand(kon);
            SqlAddParameterT<long>("_id_oc_przyjecie", TK[0]);
            SqlOpenQuery();
            KON = (object[])ReadSelect();
            if (!IsSelect) KON = Tabl("", "");

            s1 = @" SELECT id
                    FROM ocynk.oc_przyjecie
                    WHERE id = :_id_oc_przyjecie
             ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id_oc_przyjecie", TK[0]);
            // The query is opened but not read here, so its result is left for the caller to read.
            SqlOpenQuery();
        }
    }
}
