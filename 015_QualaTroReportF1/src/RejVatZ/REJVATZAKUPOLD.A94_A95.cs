/*
 * Two methods each assign the inherited s1 field a PostgreSQL query over a VAT register view, and
 * both queries return the same column layout. A94 reads rejvatz.v_rejvat_s_anal, giving saldo_rozr
 * and a null id_sl_zlece. A95 reads rejvatz.v_rejvat_s_anal_r, giving kw_zapl and the view's own
 * id_sl_zlece, then calls Rtf.
 */
namespace QualaTro.Report.F1.RejVatZ
{
    using QualaTro.Algor;

    public partial class REJVATZAKUPOLD : ReportBase
    {
        /// <summary>
        /// Only assigns s1 and makes no Rtf call, unlike A95.
        /// </summary>
        public void A94()
        {
            // prrmm and rrmm pad the month to two digits, so month 3 becomes "03" and year-month
            // keys have equal length. The unnamed array packs k_1 to k_30 as text, and prefix
            // turns null into an empty string.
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
            		null::bigint as id_sl_zlece,coalesce(prefix,'') as prefix
            	  from rejvatz.v_rejvat_s_anal
            	) a
            	";
        }

        /// <summary>
        /// Sets s1 first and then calls Rtf.
        /// </summary>
        public void A95()
        {
            // Same shape as A94, but kw_zapl takes the place of saldo_rozr.
            s1 = @"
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
            	id_sl_zlece,coalesce(prefix,'') as prefix
              from rejvatz.v_rejvat_s_anal_r
            ) a
            ";

            // Passes the key "p00" with a pipe-separated layout string.
            Rtf("p00", "!4XXX!4XXX!4XXXX|4XXXXXX|4XXXXXX|4XXXXXXXXXXXXXX|4XXXX|4XXXXXXXXXXXX|4XXXXXXXXXXXX|4XXXXXXXXXXXX|4XXXXXXXXXXXX|4XXXXXXXXXXX|4XXXXXXXXXXX|4XXXXXXXXXXX|4XXXXXXXXXXXXX|4XXXXXXXXX|4XXXXXXXXXXXXX|4XXXXXXXXXXXXX|");
        }
    }
}
