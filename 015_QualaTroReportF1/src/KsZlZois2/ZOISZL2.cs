/*
 * Loads the company header row and then, only when p31 and p32 differ, opens a query listing
 * account numbers cut to p32 characters, each with its looked-up name, for a year and ledger range
 * and a given off-balance flag.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2 : ReportBase
        
        {
        public void A90()
        {

            d = Data();
            // The last column joins the place with d formatted as dd.mm.yyyy.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            SqlAddParameter("d", d);
            SqlOpenQuery();
            TFirma= (object[])ReadSelect();
            if (p31 != p32)
            {
                // Accounts are padded to 16 characters before being cut to p32, so grouping gives
                // one row per account prefix. The plan join matches entries whose number begins
                // s.konto.
                s2 = @"
            select substring(rpad(s.konto,16) for :p32) as konto , '___'||modulf1.nazwa_konta_one(substring(rpad(s.konto,16) for :p32)||'|'||s.rok::text||'|'||s.ksiegi::text) as nazwa
            from ks_zsz s
            left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
            WHERE (s.rok,s.ksiegi) between (:_roka,:_ksiegia) and (:_rokb,:_ksiegib) and pk.poza_bil=:pb
            group by substring(rpad(s.konto,16) for :p32)
            order by konto
               ";


                SqlSetCommand(s2);
                SqlAddParameter("_roka", roka);
                SqlAddParameter("_rokb", rokb);
                SqlAddParameter("_ksiegia", ksiegia);
                SqlAddParameter("_ksiegib", ksiegib);
                SqlAddParameter("p32", p32);
                SqlAddParameter("pb", pozabil);
                SqlOpenQuery();
            };
        }
    };
}
