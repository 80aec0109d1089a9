/*
 * Reads the company header row, then opens a query listing parking-meter payment entries with a
 * nonzero difference over a year-month range, optionally narrowed by a selector condition.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgStrefa2
{
    // Zestawienie roznic do uzupelnienia WAR W MAGAZYNIE DLA ROZLICZENIA PARKOMATOW
    public partial class ZESTROZ : ReportBase
    {
        public void A90() /* TFIRMA */
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", IKEDEN_BD);
            SqlOpenQuery(IKEDEN_BD);
            // TFirma keeps the company row read here as an object array.
            TFirma = (object[])ReadSelect(IKEDEN_BD);
            // The two CASE columns split roznica by sign, so -5 yields 0 and 5; the row comparison
            // orders by year first, so year Y month 11 to year Y+1 month 2 includes Y+1 month 1.
            s1 = @"
            	SELECT
                 	 wpl.data,
                 	 spec.nr_protok,
            		 kwota,
            		 kwota_b,
            		 case when roznica>0  then roznica else 0 end,
            		 case when roznica<0  then -roznica else 0 end,
            		 parkomat
            	FROM mg_wpl_park wpl
            	JOIN mg_wpl_park_spec spec ON spec.id_mg_wpl_park = wpl.id
            	JOIN mg_parkomaty park ON park.id = spec.id_mg_parkomaty
            	LEFT JOIN kontr_perso kp ON wpl.id_kontr_perso = kp.id
                 LEFT JOIN kontr k ON kp.id_kontr = k.id
                 LEFT JOIN ka_perso kontp ON (kp.id_perso=kontp.id)
            	WHERE (wpl.rok,wpl.mc) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc) AND roznica <> 0.0
            	ORDER BY wpl.data
               ";
            if (WarSelekt != "") /* WHERE z selektora */
            {
                // The string holds one WHERE, so the selector condition is ANDed ahead of the
                // existing ones.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            SqlOpenQuery(IKEDEN_BD);
        }
    }
}
