/*
 * Builds two financial report datasets on PostgreSQL through the ReportBase SQL helpers. Each
 * method first loads the company row from iksys.v_firma into TFirma, then sets a parameterized
 * query and opens it, so the result stays open for later reading. The fields arok, amc, ident,
 * zaokr and dziel are shared inputs to the queries. Every query follows the same order: set the
 * command, add its parameters, then open it.
 */
using QualaTro.Algor;
using QualaTro.Report.B1;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETSPRFIN : ReportBase
    {
        public void A86()
        {

            // firma
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idoddz FROM iksys.v_firma ");
            SqlOpenQuery();
            // The column order of the firma query fixes the indexes into TFirma, so index 8 is
            // idoddz.
            TFirma = (object[])ReadSelect();


            // kasowanie
            if (kasowanie == true)
            {
                // kasowanie
                u = @"
                   delete from ks_rap_poz_anal where rok=:arok and mc=:amc;            
            	";

                // The delete uses the same rok and mc as the later query, which joins
                // ks_rap_poz_anal on those columns. It therefore runs first.
                SqlSetCommand(u);
                SqlAddParameter("arok", arok);
                SqlAddParameter("amc", amc);
                // SqlOpenDml runs the delete without a result set, and only when kasowanie is
                // true.
                SqlOpenDml();
            }


            // drzewo sprf budżetowe

           s1 = @"
                   select x.lp::integer as lp,
                          ''::text as kol1, a.ope::text||' '||a.kon::text || '   ' || coalesce(modulf1.nazwa_konta(a.kon::character varying, :arok::smallint, :ksiegi::smallint), '') as kol2, 0.0::numeric as kol3, 0.0::numeric as kol4, 0.0::numeric as kol5, 
                          0.0::numeric as kol6, round(a.wart::numeric, :zaokr::integer) as kol7, 0.00::numeric as kol8, 0.00::numeric as kol9, 
                          0::integer as font,x.id_ks_rap_poz, 'A' as ab
                   from  public.spr_finan_wp( :arok::smallint, :amc::smallint, :ksiegi::smallint, :oddz::character varying, :ident::character varying, :wersja::integer,  :dziel::numeric, :zaokr::integer )
                             x(lp integer, kol1 text, kol2 text, kol3 numeric, kol4 numeric, kol5 numeric, kol6 numeric, kol7 numeric, kol8 numeric, kol9 numeric, font integer, id_ks_rap_poz bigint)
                   join public.ks_rap_poz_anal a on a.id_ks_rap_poz=x.id_ks_rap_poz and a.kol=1
                   where a.rok= :arok and a.mc= :amc

                   union all

                   select  lp, kol1, kol2, kol3, kol4, kol5, kol6, kol7, kol8, kol9, font,id_ks_rap_poz, 'B' as ab
                   from public.spr_finan_wp( :arok::smallint, :amc::smallint, :ksiegi::smallint, :oddz::character varying, :ident::character varying, :wersja::integer,  :dziel::numeric, :zaokr::integer )
                             x(lp integer, kol1 text, kol2 text, kol3 numeric, kol4 numeric, kol5 numeric, kol6 numeric, kol7 numeric, kol8 numeric, kol9 numeric, font integer, id_ks_rap_poz bigint)

                   order by lp ,ab;

                 ";
            // Union of 'A' rows and 'B' rows. 'A' rows are analysis rows with kol = 1, carrying
            // ope, kon, the account name and the rounded wart in kol7. 'B' rows are the plain rows
            // from spr_finan_wp. Ordering by lp then ab places each 'A' row before the 'B' row
            // with the same lp.
            SqlSetCommand(s1);

            SqlAddParameter("arok", arok);
            SqlAddParameter("amc", amc);
            SqlAddParameter("ksiegi", ksiegia);
            // The oddz parameter takes idoddz from the company row, so the firma query must run
            // before this one.
            SqlAddParameter("oddz", TFirma[8]);
            SqlAddParameter("ident", ident);
            SqlAddParameter("wersja", wersja);
            SqlAddParameter("dziel", dziel);
            SqlAddParameter("zaokr", zaokr);
            SqlOpenQuery();

        }

        // wynik budżetowy

        public void A90()
        {

            // firma
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idoddz FROM iksys.v_firma ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();


            // struktura
            s1 = @"
                    select lp, kol1,kol2,
                           round(kol3/:dziel,:zaokr) as kol3,
                           round(kol4/:dziel,:zaokr) as kol4,
                           round(kol5/:dziel,:zaokr) as kol5, 
                           round((kol3-kol4+kol5)/:dziel,:zaokr) as kol6,
                           round(kol7/:dziel,:zaokr) as kol7,
                           case when (kol3-kol4+kol5)<>0 then round(kol7*100/(kol3-kol4+kol5),2) else 0.0 end kol8,
                           case when kol3<>0 then round(kol7*100/kol3,2) else 0.0 end kol9,
                           font, 0, 'B'::text as ab
                    from (
                           SELECT lp,
                                  substring(opis1 for position(' ' in coalesce(opis1,''))) as kol1, 
                                  trim(substring(coalesce(opis1,'') from position(' ' in coalesce(opis1,'')))) as kol2, 
                                  coalesce(pwar2,0) as kol3, 
                                  coalesce(pwar3,0) as kol4, 
                                  coalesce(pwar4,0) as kol5,    
                                  coalesce(pwar1,0) as kol7,           
                                  font  
                           from ks_rap_poz poz 
                           WHERE poz.ident=:ident and poz.nrkop is null        
                           order by lp
                         ) x
                  ";
            // kol8 and kol9 divide raw values, so dziel does not affect the percentages. For
            // example, kol3=1000, kol4=200, kol5=0 and kol7=400 give a base of 800, so kol8=50.00
            // and kol9=40.00. A zero base yields 0.0. kol1 takes opis1 up to its first space and
            // kol2 takes the trimmed rest.
            SqlSetCommand(s1);

            SqlAddParameter("ident", ident);
            SqlAddParameter("zaokr", zaokr);
            SqlAddParameter("dziel", dziel);
            // The 0 and 'B' columns give these rows the same column shape as the query in A86.
            SqlOpenQuery();

        }

    }
  }
