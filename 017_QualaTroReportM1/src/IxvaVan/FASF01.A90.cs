/*
 * Builds and runs one grouped query over v_mg_obroty_analiza for a range of (year, month, ledger)
 * periods, with one row per document, VAT rate and the other grouped columns. It filters by
 * register, document type and operation code. The SQL text is edited by string replacement before
 * parameters are bound, so each placeholder swapped into the text must get a matching
 * SqlAddParameter call. The query is left open by SqlOpenQuery for the caller to read.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASF01 : ReportBase
    {
        /// <summary>
        /// Replaces s1 with the final query text, adding optional filters from the selection string
        /// and the cykliczna and przepisana fields, then binds the period bounds and opens the
        /// query.
        /// </summary>
        public void A90()
        {
            s1="\r\n                   select rej_nazwa,lpad(coalesce(rejestr),4,' '),rodzaj,nr_faktury,d_dowodu,term_p,d_vat,spzap,nip,naz_kon,\r\n                          sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) as wart2n,\r\n                          st_vat,\r\n                          max(0.00) as kw_vat,\r\n                          sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) as wart2b,\r\n            \t\t\tzlec,\r\n            \t\t\tblok_raport,\r\n            \t\t\tspzap,\r\n            \t\t\tnr_paragonu,\r\n            \t\t\ttekst1,\r\n            \t\t\tenter_concat(nazwa_poz) as nazwa_poz,\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2wn*ilosc_przel,2) else round(cena2wn*ilosc,2) end) as wart2n,\r\n                           0 as kw_vatw,\r\n                           sum(case when jmiar2 is not null then round(cena2wb*ilosc_przel,2) else round(cena2wb*ilosc,2) end) as wart2b,\r\n            \t\t\tsymbw\r\n                   from v_mg_obroty_analiza\r\n                   WHERE ((spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) )\r\n                         and (coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK') and ( opera='2' or opera='U' or opera='5' )\r\n            \t\t   and 1=1 and 2=2\r\n                   GROUP BY rej_nazwa,rejestr,rodzaj,nr_faktury,d_dowodu,term_p,d_vat,spzap,nip,naz_kon,st_vat,zlec, blok_raport, nr_paragonu,tekst1,symbw\r\n                   ORDER BY lpad(coalesce(rejestr),4,' '),lpad(trim(nr_faktury::text),6,'0')\r\n            \t";
            // When netto_brutto is 'N', net is the sum of rounded line values and VAT is rounded
            // per line; otherwise VAT is taken out of gross as gross*rate/(rate+100), so gross
            // 123.00 at rate 23 gives VAT 23.00 and net 100.00. Lines with jmiar2 use ilosc_przel
            // instead of ilosc. The k_ sums are coalesced to 0 so groups without them still total.
            // netto_brutto is grouped so the CASE is valid per group. The row BETWEEN compares
            // year, then month, then ledger. Ordering pads nr_faktury with zeros to 6 characters,
            // so 12 sorts as 000012, before 000100.
            s1="\r\n              select \trej_nazwa,\r\n            \t\tlpad(coalesce(rejestr),4,' '),\r\n            \t\trodzaj,\r\n            \t\tnr_faktury,\r\n            \t\td_dowodu,\r\n            \t\tterm_p,\r\n            \t\td_vat,\r\n            \t\tspzap,\r\n            \t\tnip,\r\n            \t\tnaz_kon,\r\n            \t\tcase when netto_brutto = 'N' then\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end)\r\n            \t\telse\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) -\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0)\r\n            \t\t\t\t\t\t\t  else round(cena2b*ilosc,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0) end)\r\n            \t\tend+coalesce(sum(k_cena1),0) as wart2n,\r\n            \t\tst_vat,\r\n            \t\tcase when netto_brutto = 'N' then\r\n            \t\t\tsum(case when jmiar2 is not null then round(round(cena2n*ilosc_przel,2)*st_vat_n/100.,2)  else round(round(cena2n*ilosc,2)*st_vat_n/100.,2) end)\r\n            \t\telse\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0)\r\n            \t\t\t\t\t\t\t  else round(cena2b*ilosc,2)* COALESCE(st_vat_n, 0.00) / (COALESCE(st_vat_n, 0.00) + 100.0) end)\r\n            \t\tend+coalesce(sum(k_vat),0) as kw_vat,\r\n            \t\tcase when netto_brutto = 'N' then\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) +\r\n            \t\t\tsum(case when jmiar2 is not null then round(round(cena2n*ilosc_przel,2)*st_vat_n/100.,2)  else round(round(cena2n*ilosc,2)*st_vat_n/100.,2) end)\r\n            \t\telse\r\n            \t\t\tsum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end)\r\n            \t\tend +coalesce(sum(k_cena1),0)+ coalesce(sum(k_vat),0) +coalesce(sum(k_cena2),0) as wart2b,\r\n            \t\tzlec,\r\n            \t\tblok_raport,\r\n            \t\tspzap,\r\n            \t\tnr_paragonu,\r\n            \t\ttekst1,\r\n            \t\tenter_concat(nazwa_poz) as nazwa_poz,\r\n            \t\tsum(case when jmiar2 is not null then round(cena2wn*ilosc_przel,2) else round(cena2wn*ilosc,2) end) +coalesce(sum(k_cena1w),0)as wart2n,\r\n            \t\t0 as kw_vatw,\r\n            \t\tsum(case when jmiar2 is not null then round(cena2wb*ilosc_przel,2) else round(cena2wb*ilosc,2) end) +coalesce(sum(k_cena1w),0)+coalesce(sum(k_cena2w),0) as wart2b,\r\n            \t\tsymbw\r\n                   from v_mg_obroty_analiza\r\n                   WHERE ((spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib) )\r\n                         and (coalesce(rejestr,'')<>'' or substr(typdo,1,3)='WZK') and ( opera='2' or opera='U' or opera='5' )\r\n            \t\t   and 1=1 and 2=2\r\n                   GROUP BY rej_nazwa,rejestr,rodzaj,netto_brutto,nr_faktury,d_dowodu,term_p,d_vat,spzap,nip,naz_kon,st_vat,zlec, blok_raport, nr_paragonu,tekst1,symbw\r\n                   ORDER BY lpad(coalesce(rejestr),4,' '),lpad(trim(nr_faktury::text),6,'0')\r\n            \t";

            // A non-empty WarSelekt is put right after the single WHERE and joined with AND, so
            // its text must be a complete SQL condition.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // The placeholders 1=1 and 2=2 are always true, so the query runs unfiltered when a
            // flag is empty; replacing them switches the filter on without changing the rest of
            // the text.
            if (!IsEmpty(cykliczna))
            {
                s1 = Replace(s1, "1=1", " b_cykliczna = :cykliczna");
            }
            if (!IsEmpty(przepisana))
            {
                s1 = Replace(s1, "2=2", " b_przepisana = :przepisana");
            }
            // The six bound values define both ends of the period range in the BETWEEN tuples.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            // This check matches the one that inserted :cykliczna into the text, so the parameter
            // is bound only when the query refers to it.
            if (!IsEmpty(cykliczna))
            {
                // The value is bound as a string and compared with b_cykliczna.
                SqlAddParameter("cykliczna", Convert.ToString(cykliczna));
            }
            // This check matches the one that inserted :przepisana, so the parameter is bound only
            // when it appears in the text.
            if (!IsEmpty(przepisana))
            {
                SqlAddParameter("przepisana", Convert.ToString(przepisana));
            }
            // Runs the query after all parameters are bound; the caller reads the rows from the
            // open query.
            SqlOpenQuery();
        }

    }
}
