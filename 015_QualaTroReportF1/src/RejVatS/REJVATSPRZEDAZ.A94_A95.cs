/*
 * Two alternative methods each put SQL text into s1, selecting rows from a sales VAT register
 * view. Both queries return the same columns in the same order, so the result has one shape
 * whichever method runs. They differ in the source view and in where saldo_rozr, term_p and
 * id_sl_zlece come from.
 */
using System.Linq;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatS
{
    public partial class REJVATSPRZEDAZ : ReportBase
    {
        /// <summary>
        /// Takes saldo_rozr straight from the view and fills term_p and id_sl_zlece with typed
        /// nulls, so the columns match those of A95.
        /// </summary>
        public void A94()
        {
            // prrmm and rrmm append the month, zero-padded, to the year (mm 4 becomes "04"). nazwa
            // is cut to 80 characters, null opis and prefix become empty strings, and where 6=6 is
            // always true.
            s1 = @"
            select a.* from (
            	select srt,
            	k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            	k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            	k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            	rr,mm,sdowo,_ndowo as ndowo,_d_dowodu,_nr_dowodu,nip,skrot,vat_k,kw,
            	rr::text||lpad(mm::text,2,'0')::varchar as prrmm,saldo_rozr,_d_vat,
            	rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,rok_kal,mc_kal,substring(nazwa for 80) as nazwa,
            	array[k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,
                 k_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,
                 k_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text],
                 null::date as term_p,
            	null::bigint as id_sl_zlece,
            	coalesce(_opis,'') as opis,coalesce(prefix,'') as prefix
              from rejvats.v_rejvat_s_anal
              where 6=6
            ) a
            ";
        }
        public void A95()
        {
            // Reads the _r view, returns kw_zapl under the name saldo_rozr, and passes term_p and
            // id_sl_zlece through from it.
            s1 = @"
            select a.* from (
            	select srt,
            	k_1,k_2,k_3,k_4,k_5,k_6,k_7,k_8,k_9,k_10,
            	k_11,k_12,k_13,k_14,k_15,k_16,k_17,k_18,k_19,k_20,
            	k_21,k_22,k_23,k_24,k_25,k_26,k_27,k_28,k_29,k_30,
            	rr,mm,sdowo,_ndowo as ndowo,_d_dowodu,_nr_dowodu,nip,skrot,vat_k,kw,
            	rr::text||lpad(mm::text,2,'0')::varchar as prrmm,kw_zapl as saldo_rozr,_d_vat,
            	rok_kal::text||lpad(mc_kal::text,2,'0')::varchar as rrmm,rok_kal,mc_kal,substring(nazwa for 80) as nazwa,
            	array[k_1::text,k_2::text,k_3::text,k_4::text,k_5::text,k_6::text,k_7::text,k_8::text,k_9::text,k_10::text,
                 k_11::text,k_12::text,k_13::text,k_14::text,k_15::text,k_16::text,k_17::text,k_18::text,k_19::text,k_20::text,
                 k_21::text,k_22::text,k_23::text,k_24::text,k_25::text,k_26::text,k_27::text,k_28::text,k_29::text,k_30::text],
                 term_p,
            	id_sl_zlece,
            	coalesce(_opis,'') as opis,coalesce(prefix,'') as prefix
              from rejvats.v_rejvat_s_anal_r
              where 6=6
            ) a
            ";
        }
    }// class 
}// namesp
