/*
 * Gathers the data for a declaration printout about the offer whose id is TK[0]. A90 runs four
 * parameterized queries in turn through the shared SqlSetCommand, SqlAddParameterT and
 * SqlOpenQuery calls: the offer header with customer details, the linked receipt documents, the
 * linked issue documents, and then the offer's line items. The first three results go into KONTR,
 * P and W, and each falls back to empty strings when no row comes back. The last query is opened
 * but not read.
 */
using System.Linq;
using System.Drawing.Drawing2D;
using QualaTro.Algor;

/// <summary>
/// BOCR01DEKLARACJA
/// 
/// Tworzy dokument: DEKLARACJA
/// </summary>
namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01DEKLARACJA : ReportBase
    {
        public void A90()
        {
            // The address leaves out the town when it matches the post office town after trimming
            // and upper-casing. For example, street "Polna 1", town "Nowa Wieś", code "30-001" and
            // post "Kraków" give "Polna 1, Nowa Wieś, 30-001 Kraków". When nip is null the
            // comparison is null, so only the customer number is shown.
            kontr = @"
                       SELECT k.nazwa1,
                              k.nazwa2,
                              k.nazwa3,
                              coalesce(k.ulica||',','')||' '||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end||coalesce(k.kod||' ','')||coalesce(k.poczta,''),
                              case when k.nip <> k.nr_kontr then 'NIP '||k.nip||' ( Nr. klienta '||k.nr_kontr||' )' else '( Nr. klienta '||k.nr_kontr||' )' end, 
                              o.numer||'/'||r.rejestr||'/'||o.rok_kal||' z dnia '||to_char(o.data,'dd.MM.yyyy')||' r.' 
                        FROM ocynk.oc_oferta o 
                        JOIN ocynk.oc_rejestry r ON r.id = o.id_oc_rejestry
                        JOIN kontr_perso k_p ON k_p.id = o.id_kontr_perso
                        JOIN kontr k ON k.id = k_p.id_kontr
                        WHERE o.id = :_id_oc_oferta
                        LIMIT 1
                       ";
            SqlSetCommand(kontr);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            SqlOpenQuery();
            KONTR = (object[])ReadSelect();
            // Six empty strings match the six selected columns, so KONTR keeps its six-element
            // shape when the offer is not found.
            if (!IsSelect) KONTR = Tabl("", "", "", "", "", "");

            // DISTINCT ON (p.id) turns a receipt that joins through several offer lines into a
            // single row per receipt.
            pz = @"
                       SELECT distinct on ( p.id ) p.numer||'/'||p.rok_kal||' z dnia '||to_char(p.data,'dd.MM.yyyy r.')  
                       FROM ocynk.oc_przyjecie p 
                       JOIN ocynk.oc_przyjecie_spec ps ON ps.id_oc_przyjecie = p.id 
                       JOIN kontr_perso k_p ON k_p.id = p.id_kontr_perso
                       JOIN kontr k ON k.id = k_p.id_kontr
                       WHERE ps.id_oc_oferta_spec in ( select id from ocynk.oc_oferta_spec where id_oc_oferta = :_id_oc_oferta)
                       ";
            SqlSetCommand(pz);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            SqlOpenQuery();
            P = (object[])ReadSelect();
            // A single empty string keeps P a one-element array when no receipt is linked.
            if (!IsSelect) P = Tabl("");

            // Issues reach the offer only through the receipt lines they were issued from, so an
            // issue without such a receipt line is not found.
            wz = @"
                    SELECT distinct on ( w.id )  w.numer||'/'||w.rok_kal||' z dnia '||to_char(w.data,'dd.MM.yyyy r.')
                    FROM ocynk.oc_wydanie w 
                    JOIN ocynk.oc_wydanie_spec ws ON ws.id_oc_wydanie = w.id 
                    JOIN ocynk.oc_przyjecie_spec ps ON ps.id = ws.id_oc_przyjecie_spec
                    JOIN kontr_perso k_p ON k_p.id = w.id_kontr_perso
                    JOIN kontr k ON k.id = k_p.id_kontr
                    WHERE ps.id_oc_oferta_spec in ( select id from ocynk.oc_oferta_spec where id_oc_oferta = :_id_oc_oferta)
                    ";
            SqlSetCommand(wz);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            SqlOpenQuery();
            W = (object[])ReadSelect();
            if (!IsSelect) W = Tabl("");

            // Rows come in lporz order with an empty second column. This query stays open and its
            // rows are not read in this method.
            s1 = @" SELECT 
                           o.lporz,
                           '',
                           --s.indek||' '||s.nazwa,
                           s.nazwa
                    FROM ocynk.oc_oferta_spec o
                    JOIN mg_slin s on s.id = o.id_mg_slin 
                    WHERE o.id_oc_oferta = :_id_oc_oferta
                    ORDER BY o.lporz
             ";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id_oc_oferta", TK[0]);
            SqlOpenQuery();
        }

    }
}
