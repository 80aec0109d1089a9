/*
 * Holds the SQL text behind this report as command objects on a partial class, with no execution
 * logic here; each object pairs a raw-row query with a grouped one.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp {
        public partial class SITPALIWO : ReportBase
        {
            object SP_dojazd =
                new SqlCmd("SEKINDO.dbo.SP_dojazd3");
            /// <summary>
            /// CENA_PRZYJAZD takes the latest minuty row whose CZAS_OD is on or before each row's
            /// DATA; only rows with a positive Q1, Q2 or Q10 are returned.
            /// </summary>
            object sp_efekt =
                new SqlCmd(@"
SELECT hap.DATA,PRACOWNIK1 AS PRACOWNIK,
(select top 1 minuty from telbetix.EDEN.warta_czas where MEH_ID=601 order by CZAS_OD) AS CENA_PRZEJAZD,
(
select top 1 minuty from telbetix.EDEN.warta_czas wc1, telbetix.EDEN.warta_param wp1
where
wc1.WARTP_ID=wp1.WARTP_ID and
wp1.MGRP_AP=1 and wp1.MEH_W1_ID=601 and 
hap.DATA>=wc1.CZAS_OD order by CZAS_OD desc
) AS CENA_PRZYJAZD,
SRODEK,Q1,Q2,SRODEKPALIWO AS SRODEK10,Q10 FROM telbetix.KSIAG.hostri as hap
where SRODEK IN ('3308',
'3902',
'3901',
'3400',
'3402',
'3401',
'3802',
'3304',
'3301',
'3603',
'3602',
'3601',
'3517',
'3518',
'3702',
'3701',
'3908',
'3907',
'3906',
'3806',
'3813',
'3812',
'3810',
'3801',
'3809',
'3807',
'3808',
'3705',
'3300',
'3001',
'3302'
) 
AND (Q1>0 or Q2>0 or Q10>0) ORDER BY hap.DATA ASC
");

        /// <summary>
        /// Sums only rows with KILOMETRY above zero and LITROW zero; PALIWO is
        /// 0.01×KILOMETRY×ZUZYCIE, so 200 km at 8 gives 16.
        /// </summary>
        object SP_efekt =
                new SqlCmd(@"
            SELECT top 20005 DATA, PRACOWNIK, CLICZBA as CENA_PRZEJAZD,  SRODEK, SUM(KILOMETRY) SUMA_KM, SUM(Q10) SUMA_L_TRA, SUM(0.01*KILOMETRY*ZUZYCIE) as PALIWO FROM 
(SELECT * FROM DBO.sp_dojazd3('?', '?', 0)) X 
WHERE KILOMETRY>0 AND LITROW=0 
GROUP BY DATA, PRACOWNIK, CLICZBA, SRODEK
");

        object sp_grzanie =
                new SqlCmd(@"
SELECT hap.DATA,hap.SRODEK,hap.Q10,hap.ZUZYCIE1,hap.ZUZYCIE2,hap.ZUZYCIE3
from telbetix.KSIAG.hostri as hap
where SRODEK in ('3305','2820')
and (Q10>0 or ZUZYCIE1>0 or ZUZYCIE2>0 or ZUZYCIE3>0)
and DATA>'20130101'
ORDER BY DATA  ASC
");

        /// <summary>
        /// ZUZ is the first positive of ZUZYCIE1..3. A row with Q10 zero counts as 150 with CLICZBA
        /// twice minuty, so it groups apart from rows where Q10 is positive.
        /// </summary>
        object SP_grzanie =
                new SqlCmd(@"
SELECT 
	DATA, SRODEK, ZUZ, CLICZBA, SUM(Q10) AS SUMAQ10, COUNT(*) AS CIAGNIKOW
FROM
	(
	SELECT data, SRODEK,
	CASE WHEN ZUZYCIE1>0 THEN ZUZYCIE1 WHEN ZUZYCIE2>0 THEN ZUZYCIE2 WHEN ZUZYCIE3>0 THEN ZUZYCIE3 ELSE 0 END AS ZUZ,
	CASE WHEN Q10>0 THEN 0 ELSE 2*(SELECT top 1 minuty from telbetix.EDEN.warta_czas where MEH_ID=926 order by CZAS_OD) END AS CLICZBA,
	CASE WHEN Q10>0 THEN Q10 ELSE 150 END AS Q10

	from telbetix.KSIAG.hostri as hap
	where SRODEK in ('3305','2820')
	and (Q10>0 or ZUZYCIE1>0 or ZUZYCIE2>0 or ZUZYCIE3>0)
	and DATA>'20130101' 
	) t
GROUP BY DATA,SRODEK,ZUZ,CLICZBA
");
    }
}
