/*
 * Three methods each store a PostgreSQL query text in a field of the partial class, and none of
 * them runs the query. A94 and A95 both write s1, so whichever runs last sets its text, while A85
 * writes s1_old. Each query returns srt, thirty numeric columns k_1 to k_30, document and
 * contractor columns, and a text array with the same thirty values in the same order. The queries
 * differ in their source (a view, an "_r" view, or a function given a period) and in how
 * saldo_rozr, kw_zapl_mc and id_sl_zlece are filled.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUP : ReportBase
    {
        /// <summary>
        /// Reads the view rejvatz.v_rejvat_s_anal and takes saldo_rozr from it, but fills
        /// id_sl_zlece with a null cast to bigint and kw_zapl_mc with the constant 0.0, so the
        /// columns still line up with the A95 query.
        /// </summary>
        public void A94()
        {
            // prrmm joins rr with mm left-padded to two digits, so rr 24 and mm 3 give "2403".
            // rrmm is built the same way from rok_kal and mc_kal. The condition 6=6 is always
            // true, so the inner select keeps every row, and the outer select * passes on all
            // columns under their aliases.
            s1 = @"
            	select * from (
            		select srt,
            		k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            		k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            		k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            		rr,mm,sdowo,_ndowo as ndowo,_d_dowodu,_nr_dowodu,nip,skrot,vat_k,kw,
            		rr::text||lpad(mm::text,2,'0')::varchar as prrmm,saldo_rozr,_d_vat,
            		rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,rok_kal,mc_kal,rej_vat,nazwa,
            	     array[k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,
            	     k_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,
            	     k_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text],
            		null::bigint as id_sl_zlece,coalesce(prefix,'') as prefix, 0.0 as kw_zapl_mc
            	  from rejvatz.v_rejvat_s_anal
            	  where 6=6
            	) a
            	";
        }

        /// <summary>
        /// Writes s1_old instead of s1, so calling it leaves the text set by A94 or A95 in place.
        /// </summary>
        public void A85()
        {
            // Unlike A94, this query returns kw_zapl in place of saldo_rozr, takes id_sl_zlece
            // from the view v_rejvat_s_anal_r, and still sets kw_zapl_mc to 0.0.
            s1_old = @"
            select * from (
            	select srt,
            	k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            	k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            	k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            	rr,mm,sdowo,_ndowo as ndowo,_d_dowodu,_nr_dowodu,nip,skrot,vat_k,kw,
            	rr::text||lpad(mm::text,2,'0')::varchar as prrmm,kw_zapl,_d_vat,
            	rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,rok_kal,mc_kal,rej_vat,nazwa,
                 array[k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,
                 k_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,
                 k_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text],
            	id_sl_zlece,coalesce(prefix,'') as prefix, 0.0 as kw_zapl_mc
              from rejvatz.v_rejvat_s_anal_r
              where 6=6
            ) a
            ";
        }

        /// <summary>
        /// ulepszone, obsługuje kasę
        /// </summary>
        public void A95()
        {
            // Rows come from the function f_rejvat_s_anal_r, called with the bound parameter
            // :aprrmm cast to text. The column definition list x(...) names and types every
            // returned column, which PostgreSQL requires for functions that return records. The
            // list must match the function's output in order and type, or the query fails.
            // saldo_rozr is a copy of kw_zapl_mc, so both columns hold the same amount.
            s1 = @"
            select * from (
            	select srt,
            	k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            	k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            	k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            	rr,mm,sdowo,_ndowo as ndowo,_d_dowodu,_nr_dowodu,nip,skrot,vat_k,kw,
            	rr::text||lpad(mm::text,2,'0')::varchar as prrmm,
                 kw_zapl_mc,
                _d_vat,
            	rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,rok_kal,mc_kal,rej_vat,nazwa,
                 array[k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,
                 k_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,
                 k_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text],
            	id_sl_zlece,coalesce(prefix,'') as prefix, kw_zapl_mc as saldo_rozr
              from rejvatz.f_rejvat_s_anal_r(:aprrmm::text)
              x(
                   rej_vat character varying,
                   rr smallint, mm smallint, rok_kal smallint, mc_kal smallint, sdowo character varying, _ndowo integer, _nr_dowodu character varying,
                   _d_dowodu date, _d_vat date, _id_kontr_perso bigint, kw_zapl numeric, vat_k numeric, kw numeric,
                    k_1 numeric,  k_2 numeric,  k_3 numeric,  k_4 numeric,  k_5 numeric,  k_6 numeric,  k_7 numeric,  k_8 numeric,  k_9 numeric,  k_10 numeric,
                    k_11 numeric, k_12 numeric, k_13 numeric, k_14 numeric, k_15 numeric, k_16 numeric, k_17 numeric, k_18 numeric, k_19 numeric, k_20 numeric,
                    k_21 numeric, k_22 numeric, k_23 numeric, k_24 numeric, k_25 numeric, k_26 numeric, k_27 numeric, k_28 numeric, k_29 numeric, k_30 numeric,
                    nip character varying, prefix character varying, skrot character varying, nazwa text, id_sl_zlece bigint, kw_zapl_mc numeric
               )
              where 6=6
            ) a
            ";
        }
    }
}
