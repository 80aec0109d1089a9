/*
 * Prints an accounting posting order for one or more sales documents. A00 resets the report state,
 * then A90 builds and opens a query that yields one header row per document and one row per
 * posting line. A00 then registers the header and footer and sorts the result. A91 sets the report
 * title and prints two caption rows for the columns.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU1 : QualaTro.Algor.ReportBase
    {

        public void A90()
        {
            st = GridSelRow();
            // The union's second half gives one header row per document, with konto empty and zero
            // amounts. The first half gives one row per posting line: opera 1 or 3 puts kwota in
            // the Wn column, and opera 2 or 4 puts it in the Ma column. Rows sort by sort1 (ndowo
            // zero-padded to five digits) and then by sort as text. For ndowo 7, the header's sort
            // is "710000" and line lporz 3 gives "710003", so each header comes before its lines.
            // Because it is a UNION, identical rows appear only once.
            s20 = "\r\n             (select  ''::varchar,\r\n            \t''::varchar,\r\n            \tcase when kope.kp='K' then kontr.nip\r\n            \twhen kope.kp='P' or kope.kp='Z'  then pe.nip\r\n            \t  else '' end as nip,\r\n            \tdek.nr_dowodu,\r\n            \tto_char(dek.term_p,'dd.mm.yyyy'::text) as dat,\r\n            \tdek.opis,\r\n            \tdek.lporz::varchar,\r\n            \tdek.opera::varchar,\r\n            \tdek.konto,\r\n            \tcase when dek.opera in (1,3) then dek.kwota else 0 end as kwota_wn,\r\n                    case when dek.opera in (2,4) then dek.kwota else 0 end as kwota_ma,\r\n            \t(velsavik.ndowo*100000+coalesce(dek.lporz,1)+10000)::varchar as sort,\r\n            \tto_char(velsavik.d_dowodu,'dd.mm.yyyy'::text) as d_dowodu,\r\n            \tdek.poza_bil,\r\n            \tnull,\r\n            \tnull as osoba,\r\n            \tlpad(velsavik.ndowo::text,5,'0') as sort1\r\n            from mg_sprzedaz velsavik\r\n            join ks_dekret dek on velsavik.id=dek.id_mg_sprzedaz\r\n            left join sl_sd sd on dek.id_sl_sd=sd.id\r\n            left join kontr_perso kope on dek.id_kontr_perso=kope.id\r\n            left join kontr kontr on kope.id_kontr=kontr.id\r\n            left join ka_perso pe on kope.id_perso=pe.id\r\n            where velsavik.id=:KR03.id)\r\n            union\r\n            ( select  sd.sd,\r\n            \tvelsavik.ndowo::varchar,\r\n            \tcase when kope.kp='K' then kontr.nip\r\n            \twhen kope.kp='P' or kope.kp='Z'  then pe.nip\r\n            \t else '' end as nip,\r\n            \tvelsavik.nr_dowodu,\r\n            \tto_char(velsavik.term_p,'dd.mm.yyyy'::text) as dat,\r\n            \tvelsavik.opis,\r\n            \tcase when velsavik.koszty=true then 'T' else 'N' end as koszty,\r\n            \tvelsavik.status::varchar,\r\n                 ''::varchar as konto,\r\n            \t0.0::numeric,\r\n            \t0.0::numeric,\r\n            \t(velsavik.ndowo*100000+10000)::varchar as sort,\r\n            \t''::text as d_dowodu,\r\n            \tfalse,\r\n            \tto_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,\r\n            \tcoalesce(velsavik.osoba_update,velsavik.osoba) as osoba,\r\n            \tlpad(velsavik.ndowo::text,5,'0') as sort1\r\n            from mg_sprzedaz velsavik\r\n            left join sl_sd sd on velsavik.id_sl_sd=sd.id\r\n            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id\r\n            left join kontr kontr on kope.id_kontr=kontr.id\r\n            left join ka_perso pe on kope.id_perso=pe.id\r\n            where velsavik.id=:KR03.id)\r\n            order by sort1,sort ";
            // When grid rows are selected, their ids replace the single-document filter with an IN
            // list. Otherwise the :KR03.id parameter stays in the query.
            if (!IsEmpty(st))
            {
                s20 = Replace(s20, "velsavik.id=:KR03.id", "velsavik.id in (" + st + ")");
            }
            SqlSetCommand(s20);
            SqlOpenQuery(0, null);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Polecenie księgowania";
            raport_selekcja = true;
            // The subtitle shows the calendar month and year.
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // The second caption row continues the first column by column, for example "Termin"
            // over "płatności" and "Kwota" over "Wn" or "Ma".
            DruP("p01", "SD", "ND", "NIP", "Nr dokumentu", "Termin", "Treść", "K", "S", "Data", "Konto", "Kwota", "Kwota");
            DruP("p02", "", "", "", "", "płatności", "", "Lp", "O", "dowodu", "", "Wn", "Ma");
        }

        public void A00()
        {
            PartAdd(true);
            // The page counter, running sum and accumulator tables are reset before each run so
            // that totals do not carry over.
            il_s = 1;
            sum = 0;
            d_ks = "";
            kon_rap = "";
            ts = Tabl(0M, 0M);
            tr = Tabl(0M, 0M);
            tobr = Tabl(0M, 0M);
            tobrp = Tabl(0M, 0M);
            raport = "BKR03DRU1";
            // The query must be set and opened here before SqlSorti runs below.
            A90();
            Header(raport, 91);
            Footer(raport, 92);
            TOrder = Tabl(16);
            TKumul = Tabl(5);
            SqlSorti("t", TOrder, TKumul);

        }
    }
}
