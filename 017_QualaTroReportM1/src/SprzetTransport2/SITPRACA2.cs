/*
 * Prepares the data for a road-card line report. It first reads the company header row, then
 * builds and opens a query over road-card specification lines joined to their group, vehicles,
 * unit, VAT rate and contractor, limited to a calendar year-month range. The order setting chooses
 * the sort order and sets TOrder and TKumul with it. An optional extra condition is spliced into
 * the WHERE clause before the range parameters are bound, and any exception is passed to
 * sila.Error.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
  public partial class SITPRACA2 : ReportBase
  {
      public void A90 ()
      {

//** Nastawienie bazy dancyh
       try
       {
        SqlSetCommand(
       @"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");

        SqlOpenQuery(0);
        // TFirma keeps the company header row read through query slot 0, which the main query
        // below reuses.
        TFirma=(object[])ReadSelect(0);

       // The row comparison (kd.rok_kal,kd.mc_kal) BETWEEN checks the year first and then the
       // month, so a range from 2023/11 to 2024/02 also includes 2024/01.
       s1      = @"
            select kg.grupa,
                   kd.numer,
                   extract(day from kd.data)::integer,
                   rpad(kon.nip,14,' '),
                   lpad(su1.nr_boczny,10,' ')||'  '||coalesce(su2.nr_boczny||'  ','')||su1.opis as marka,
                   ks.nazwa,
                   jm.jmiar,
             ks.c_ind,
                   coalesce(ks.ilosc,0),
                   coalesce(ks.cena1,0),
                   coalesce(round(ks.ilosc*ks.cena1,2),0) as wart_netto,
                   sl.st_vat,
                   rpad(ks.konto,16,' '),
                   kon.nr_kontr||'  '||coalesce(kon.nazwa1,'')||'  '||coalesce(kon.nazwa2,'') as kontrahent
            from zallelor_karty_drogowe_spec ks
            join zallelor_karty_drogowe kd on kd.id=ks.id_zallelor_karty_drogowe
            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy
            join zallelor_slurz         su1 on su1.id=kd.id_zallelor_slurz
            left join zallelor_slurz         su2 on su2.id=kd.id_zallelor_slurz2
            left join ka_perso          pr on kd.id_ka_perso=pr.id
            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt
            join mg_jmiar          jm on jm.id=ks.id_mg_jmiar
            join sl_vat            sl on sl.id=ks.id_sl_vat
            LEFT JOIN kontr_perso k_p ON k_p.id = ks.id_kontr_perso AND k_p.kp::text = ks.zlepr::text
            LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
            LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND k_p.kp::text = 'P'::text
            WHERE TRUE and (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)
            			";

       if (ToString(order)=="4")
       {
         so=
       @" order by kon.nip,kg.grupa, kd.numer  "; 
         TOrder=(object[])Tabl(3);
         TKumul=(object[])Tabl(14,0);
         }
       else
       if (ToString(order)=="3")
       {
         so=
       @" order by ks.konto,kg.grupa, kd.numer  "; 

         TOrder=(object[])Tabl(12);
         TKumul=(object[])Tabl(16,0);
         }
       else
       if (ToString(order)=="2")
       {
         // Zero padding makes numeric side numbers sort by value: 7 becomes 0000000007 and sorts
         // before 0000000012.
         so=
       @" order by lpad(su1.nr_boczny,10,'0'),kg.grupa, kd.numer "; 

         TOrder=(object[])Tabl(4);
         TKumul=(object[])Tabl(10,0);
         }
       else
        {
         so=
       @" order by kg.grupa, kd.numer "; 

         TOrder=(object[])Tabl(0);
         TKumul=(object[])Tabl(3,0);
         }

       s1+=so;

	// WHERE TRUE lets the condition be inserted as "WHERE cond AND TRUE and ...", which keeps the
	// SQL valid.
	if (WarSelekt!="")
	{
          s1=Replace(s1, "WHERE", "WHERE " +WarSelekt+" AND ");
        }

        SqlSetCommand(s1);

       // These four parameters give the lower and upper year-month bounds of the range.
       SqlAddParameter("a_rokKal", rokKala);
       SqlAddParameter("a_mcKal", mcKala);
       SqlAddParameter("b_rokKal", rokKalb);
       SqlAddParameter("b_mcKal", mcKalb);

        SqlOpenQuery(0);

}
       catch (Exception ee)
       {
        sila.Error(ee);
       }
}
}
}
