/*
 * Builds the data for a printed offer whose id is TK[0], running four queries one after another
 * through the shared SqlSetCommand, SqlAddParameterT, SqlOpenQuery and ReadSelect sequence. Each
 * query has to be set, given its parameter and opened before its row is read. The results go into
 * the fields TFirma, KONTR and KON, and the last query is left opened.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01ZLECENIE : ReportBase
    {
        public void A90()
        {
            // The company header query has no parameter, and its row is stored in TFirma without a
            // check of IsSelect.
            SqlSetCommand(
                @"SELECT coalesce(nazwa1,'')||' '||coalesce(nazwa2,''), adres1, adres2, naznip, telefon FROM iksys.v_firma_fak ");
            SqlOpenQuery();
            TFirma = (object[]) ReadSelect();

            // Street and town are joined only when the trimmed, upper-cased town differs from the
            // post-office town. For example, miejsce "Lipno" with poczta "Lipno" gives just the
            // street. The NIP is shown only when it differs from the customer number.
            kontr =
                @"
                        SELECT k.nazwa1,
                               k.nazwa2,
                               k.nazwa3,
                               coalesce(k.ulica||' ','')||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end,
                               coalesce(k.kod||' ','')||coalesce(k.poczta,''),
                               case when k.nip <> k.nr_kontr then 'NIP '||k.nip||' ( Nr. klienta '||k.nr_kontr||' )' else '( Nr. klienta '||k.nr_kontr||' )' end,
                               o.numer||'/'||o.rok_kal||' z dnia '||to_char(o.data,'dd.MM.yyyy')||' r.' 
                        FROM ocynk.oc_oferta o 
                        JOIN kontr_perso k_p ON k_p.id = o.id_kontr_perso
                        JOIN kontr k ON k.id = k_p.id_kontr
                        WHERE o.id = :_id_oc_oferta
                        LIMIT 1
                       ";

            SqlSetCommand(kontr);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            SqlOpenQuery();
            KONTR = (object[]) ReadSelect();
            // When no offer row is found, KONTR becomes a row of empty strings instead of the read
            // result.
            if (!IsSelect)
            {
                KONTR = Tabl("", "", "");
            }

            // Unlike the customer query, this contact query has no LIMIT.
            kon =
                @" 
                    SELECT coalesce(k.imie,'')||' '||coalesce(k.nazwisko,'') as osoba,
                           k.tel_kom
                    FROM ocynk.oc_kontakt o
                    JOIN kontr_os_kontakt k ON k.id = o.id_kontr_os_kontakt
                    WHERE o.id_oc_oferta = :_id_oc_oferta
                  ";

            SqlSetCommand(kon);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            SqlOpenQuery();
            KON = (object[]) ReadSelect();
            if (!IsSelect)
            {
                KON = Tabl("", "");
            }

            // Transport codes N, W and K map to labels, and any other code gives null. The LEFT
            // JOINs keep the offer row even without a user, email or payment method.
            s1 =
                @" SELECT 
                           o.numer,
                           r.rejestr,
                           o.rok_kal,
                           o.data,
                           o.data_wykonania,
                           case when o.transport = 'N' then 'Nasz'
                                when o.transport = 'W' then 'Odbiór własny'
                                when o.transport = 'K' then 'Kurier'
                           else null end as transport,
                           s.opis as platnosc, 
                           u.real_name,
                           u.nr_tel,
                           e.email,
                           r.netto_brutto
                    FROM ocynk.oc_oferta o
                    JOIN ocynk.oc_rejestry r on r.id = o.id_oc_rejestry
                    LEFT JOIN iksys.users u on u.id = o.id_users
                    LEFT JOIN iksys.email e ON e.id_users = u.id
                    LEFT JOIN mg_spzap s on s.id = o.id_mg_spzap
                    WHERE o.id = :_id_oc_oferta
             ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            // This query is opened, but no ReadSelect follows it within this method.
            SqlOpenQuery();
        }
    }
}
