/*
 * Builds and runs the sales VAT register query for the report. It reads the company row first, and
 * its ninth field, the current database name, is used later. It then takes the base SELECT in s1
 * and applies the zovat view swap, the contractor filter, the WHERE conditions, the sort
 * expression and an optional EU-only join. For one specific database, when rozr and kont are both
 * false, it wraps the query in a cross-database call. It can also send the query text to a server
 * function before running it, then hides grid columns according to the option flags.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatS
{
    public partial class REJVATSPRZEDAZ : ReportBase
    {

        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,current_database()  FROM iksys.v_firma ");
            SqlOpenQuery();
            // TFirma follows the column order of the SELECT above, so index 8 holds
            // current_database().
            TFirma = ReadSelect();


            if (rozr)
            {
                A95();
                // Replace only has an effect if s1 already contains this exact FROM clause text.
                if (zovat)
                    s1 = Replace(s1, "from rejvats.v_rejvat_s_anal_r", "from rejvats.v_rejvat_s_anal_zovat_r");
            }
            else
            {
                A94();
                if (zovat)
                    s1 = Replace(s1, "from rejvats.v_rejvat_s_anal", "from rejvats.v_rejvat_s_anal_zovat");
            }

            s2 = " WHERE true ";
            s3 = " order by sort ";
            // s10 restricts rows to _id_kontr_perso values whose contractor or person NIP and
            // prefix match WarSelekt2. The "7=7" and "6=6" placeholders stay as always-true
            // conditions when no such filter exists.
            WarSelekt2 = SubWarSelekt(WarSelekt, "nip,prefix");
            s10 = @" _id_kontr_perso=any( (select string_to_array(comma_concat(id::text),',')  from
            				(select kp.id, coalesce(k.nip,p.nip) as nip,k.prefix
            				   from kontr_perso kp
            	            	   left join kontr k on k.id=kp.id_kontr
            				   left join ka_perso p on p.id=kp.id_perso
            				) x  where 7=7)::bigint[])
            ";
            if (!IsEmpty(WarSelekt2))
            {
                s10 = Replace(s10, "7=7", WarSelekt2);
                s1 = Replace(s1, "6=6", s10);
            }
            if (WarSelekt != "")
            {
                // The condition is placed in front of the existing "true", so " WHERE true "
                // becomes " WHERE <cond> AND  true ".
                s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
            }




            // The sort key is plain text, so every part is padded to a fixed width. For example,
            // mc_kal 3 becomes "03" and _ndowo 42 becomes "100042", which keeps text order equal
            // to numeric order for numbers below 900000.
            srt = "rpad(sdowo,5,' ')||rok_kal::text||lpad(mc_kal::text,2,'0')::varchar||((_ndowo+100000)::varchar) as sort";

            if (sort_kontr)
            {
                // A NIP left-padded with zeros to 15 characters puts all documents of one
                // contractor together, ahead of the normal key.
                srt = "lpad(nip,15,'0')||rpad(sdowo,5,' ')||rok_kal::text||lpad(mc_kal::text,2,'0')::varchar||((_ndowo+100000)::varchar) as sort";

                kumul1 = 15; kumul2 = 0;

                if (druk_unia)
                {
                    // The join is added to s1 and the filter to s2, so the join text ends up
                    // before the WHERE clause when s4 is assembled.
                    s1 = s1 + " left join sl_kraj kr on kr.kods=a.prefix ";
                    s2 = s2 + " and  kr.unia=true ";
                }
            }

            // Every occurrence of the text "srt" in s1 is replaced with the full sort expression.
            s1 = Replace(s1, "srt", srt);
            s4 = s1 + s2 + s3;




            if (TFirma[8] == "edenz_wody" && rozr == false && kont == false)
            {
                // The inner query packs each row into a text array, and the outer query casts each
                // element back by its position. The two lists must stay in the same order. The $$
                // quoting means s4 itself must not contain $$.
                s4 = "\r\n\r\n            select a[1] as sort,a[2]::numeric as k_1,a[3]::numeric as k_2,a[4]::numeric as k_3,a[5]::numeric as k_4,a[6]::numeric as k_5,a[7]::numeric as k_6,a[8]::numeric as k_7,\r\n\t\t            a[9]::numeric as k_8, a[10]::numeric as k_9, a[11]::numeric as k_10,a[12]::numeric as k_11,a[13]::numeric as k_12,a[14]::numeric as k_13,a[15]::numeric as k_14,a[16]::numeric as k_15,\r\n\t\t            a[17]::numeric as k_16,a[18]::numeric as k_17,a[19]::numeric as k_18,a[20]::numeric as k_19,a[21]::numeric as k_20,\r\n            \t    a[22]::numeric as k_21,a[23]::numeric as k_22,a[24]::numeric as k_23,a[25]::numeric as k_24,a[26]::numeric as k_25,a[27]::numeric as k_26,a[28]::numeric as k_27,\r\n            \t    a[29]::numeric as k_28,a[30]::numeric as k_29,a[31]::numeric as k_30,\r\n\t\t            a[32]::int as rr,a[33]::numeric as mm,a[34] as sdowo,a[35]::int as ndowo,a[36]::date as _d_dowodu,a[37] as _nr_dowodu,a[38] as nip,a[39] as skrot,\r\n\t\t            a[40]::numeric as vat_k,a[41]::numeric as  kw,\r\n            \t    a[42] as prrmm,a[43]::numeric as saldo_rozr,a[44]::date as  _d_vat,\r\n            \t    a[45] as rrmm,a[46]::int as rok_kal,a[47]::int as mc_kal,a[48] as nazwa,\r\n            \t    a[49]::text[],\r\n                    a[50]::date as   term_p,\r\n            \t    a[51]::bigint as id_sl_zlece,\r\n            \t    a[52] as opis,\r\n            \t    a[53] as prefix,\r\n                    a[54] as sdowo_opis\r\n                    from iksys.select_do_baz($$\r\n\r\n                 select array[sort,k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,\r\n            \tk_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,\r\n            \tk_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text,\r\n\t\t        rr::text,mm::text,sdowo,ndowo::text,_d_dowodu::text,_nr_dowodu::text,nip,skrot,vat_k::text,kw::text,\r\n            \t prrmm,saldo_rozr::text,_d_vat::text,\r\n            \trrmm,rok_kal::text,mc_kal::text,nazwa,\r\n            \tarray[k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,\r\n                 k_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,\r\n                 k_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text]::text,\r\n                 term_p::text,\r\n            \tid_sl_zlece::text,\r\n            \topis,prefix,\r\n                (select opis from sl_sd s where s.sd=sdowo order by rok desc limit 1)\r\n            \t] as a\r\n                from (" + s4 + ") x   $$::text) x (baza text,a text[]) ";

            }
            if (grid)
            {
                // The complete query text is sent as a parameter to rejvat with type 'S'. The same
                // query is still opened afterwards for display.
                sgrid = "select rejvat(:_sel::text,'S'::text)";
                SqlSetCommand(sgrid);
                SqlAddParameter("_sel",s4);
                SqlOpenDml();
                ShowM("Dane zostały wygenerowane do tabeli");
            }
            SqlSetCommand(s4);
            SqlOpenQuery();
            // Columns of grid "p" are hidden by position, so these indexes depend on the column
            // order of the result.
            if (n_v == false)
                ColumnHide("p", 15);
            if (rozr == false)
            {
                ColumnHide("p", 16); ColumnHide("p", 17);
            }
            if (nd == false)
            {
                ColumnHide("p", 12);
            }
        }
    }

}
