/*
 * Loads one row of company header data into TFirma, then, only when p31 and p32 differ, opens a
 * second query that lists account numbers cut to p32 characters, with their names.
 */
using System;
using System.Linq;
using System.Drawing.Printing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3 : ReportBase
    {
        private object n_name;
        public void A90()
        {
            d = Data();
            // The last column joins the place with the date from d in dd.mm.yyyy format plus "
            // r.".
            SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) FROM iksys.v_firma ");
            SqlAddParameter("d", d);
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();
            if (p31 != p32)
            {
                // Each account is space-padded to 16 characters and then cut to p32, so with p32 =
                // 3 the accounts "201-1" and "201-2" become one row "201". The row comparison on
                // (rok, ksiegi) is ordered by year first.
                s2 = @"
            select substring(rpad(s.konto,16) for :p32) as konto , modulf1.nazwa_konta_one(substring(rpad(s.konto,16) for :p32)||'|'||s.rok::text||'|'||s.ksiegi::text) as nazwa
            from ks_zsz s
            left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
            WHERE (s.rok,s.ksiegi) between (:_roka,:_ksiegia) and (:_rokb,:_ksiegib) and pk.poza_bil=:pb
            group by substring(rpad(s.konto,16) for :p32)
            order by konto
               ";
                SqlSetCommand(s2);
                SqlAddParameter("_roka",roka);
                SqlAddParameter("_rokb",rokb);
                SqlAddParameter("_ksiegia", ksiegia);
                SqlAddParameter("_ksiegib", ksiegib);
                SqlAddParameterT<Int16>("p32", p32);
                SqlAddParameter("pb", pozabil);
                SqlOpenQuery();
            }
        }
    }
}
