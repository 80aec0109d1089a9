/*
 * Writes one row t to ks_listyrank with ident "A" and keeps running totals. Row values go into t2,
 * and the computed balances go into tt. SqlSetCommand must run before its parameters are added,
 * and SqlOpenDml runs last.
 */
using System;
using System.Drawing.Printing;
using System.Linq.Expressions;
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : ReportBase
    {

        public void A01()
        {

            // The first row (lp_2 is 0) starts t2 as a copy of t, and each later row adds into it.
            if (lp_2 == 0)
                t2 = this.TablCopy(t);
            else
                t2 = this.TablSum(t2, t);
            // Flipping colp on each row makes p_1 alternate between "p01" and "p11".
            colp = !colp;
            p_1 = colp ? "p01" : "p11";
            dynamic kw_zal = t[14] + t[16];
            ts[0] = t[8] - t[9];
            // When t[14]+t[16] is 0, sald_2 and ods keep the zeros set by the reset at the end of
            // the previous call.
            if (kw_zal != 0)
            {
                ts[1] = t[8] - t[9];
                ts[2] = t[15] + t[17];
            }
            lp_2 = lp_2 + 1;
            s1 = @"
            	Insert into ks_listyrank(ida,ident, nip,nazwa,nz,rok,mc,rej,akwiz,
            						 nr_fak,termin,kw_fak, sald_1,sald_2,ods)
            					values(1, :_ident,:_nip, :_nazwa,:_nz,:_rok,:_mc,:_rej, :_akwiz,
            					      :_nr_fak,:_termin, :_kw_fak,:_sald_1,	:_sald_2,	:_ods)
            ";
            SqlSetCommand(s1);
            SqlAddParameter<string>("_ident", "A");
            SqlAddParameterT<string>("_nip", t[18]);
            SqlAddParameter("_nazwa", t[11]);
            SqlAddParameter("_nz", t[0]);
            SqlAddParameter("_rok", t[1]);
            SqlAddParameter("_mc", t[2]);
            SqlAddParameter("_rej", t[3]);
            SqlAddParameterT<string>("_akwiz", t[i_za]);
            SqlAddParameter("_nr_fak", t[5]);
            SqlAddParameterT<DateTime>("_termin", t[7]);
            SqlAddParameter("_kw_fak", t[8]);
            SqlAddParameter("_sald_1", ts[0]);
            SqlAddParameter("_sald_2", ts[1]);
            SqlAddParameter("_ods", ts[2]);
            SqlOpenDml();
            // ts is added into tt before it is reset to zeros, so the row's balances are counted
            // once.
            tt = TablSum(tt, ts);
            ts = Tabl(new object[]{0,0,0});
        }


    }
        
}
