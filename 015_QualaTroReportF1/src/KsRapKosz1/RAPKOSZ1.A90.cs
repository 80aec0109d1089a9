/*
 * Recomputes the twelve value columns of one report copy's positions in the database, then opens
 * the query of positions that should be printed. A90 first checks whether the function
 * modulf1.nrap_poz_obl_k exists and loads the company header row into TFirma. It then zeroes pwar1
 * to pwar12 for the current ident and nrkop and calls one server-side computation function, chosen
 * by fl_kal, _id_ks_waluta and which period fields are nonzero. Each statement follows the same
 * sequence: set the command, add its parameters, then run it with SqlOpenQuery or SqlOpenDml.
 * Finally s20 is set to a per-position query, whose shape depends on whether a currency is
 * selected.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Management.Instrumentation;
using QualaTro.Algor;
using QualaTro.Report.F1;

namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1 : ReportBase
    {
        public void A90()
            {
            // The LEFT JOIN gives one row per parameter, and at least one row for any matching
            // routine, so the count is positive exactly when nrap_poz_obl_k exists in modulf1. The
            // result in by is read later to choose between the _k and plain two-period functions.
            string sqlFun = @" SELECT count(1)
                                FROM information_schema.routines
                                LEFT JOIN information_schema.parameters ON routines.specific_name=parameters.specific_name
                                WHERE routines.specific_schema=:schema  and routines.routine_name=:name_fun
                              ";
            SqlSetCommand(sqlFun)   ;
            SqlAddParameter("schema", "modulf1")  ;
            SqlAddParameter("name_fun", "nrap_poz_obl_k")  ;
            SqlOpenQuery()   ;
            dynamic[] by = ReadSelect()  ;
            // ReadSelect is cast to object[] for TFirma, which holds the company name, address,
            // tax number and related fields from iksys.v_firma.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery()   ;
            TFirma = (object[])ReadSelect()  ;

            // All twelve columns are reset first so the computation starts from zero.
            // coalesce(nrkop,0) lets a null nrkop in the table match an nrkop of 0.
            u = @"
            	update ks_rap_poz set pwar1=0,pwar2=0,pwar3=0,pwar4=0,pwar5=0,
            			 pwar6=0,pwar7=0,pwar8=0,pwar9=0, pwar10=0,
            			 pwar11=0, pwar12=0
                           where ident=:_ident and coalesce(nrkop,0)=:_nrkop;
            	";
            SqlSetCommand(u)   ;
            SqlAddParameter("_ident", ident)  ;
            SqlAddParameter("_nrkop", nrkop)  ;
            SqlOpenDml()   ;

            // The calendar variant runs only when fl_kal is set. It takes its year and month from
            // p_rokkal and p_mckal instead of p_rok and p_mc, and adds its own ident and nrkop.
            if(fl_kal )
            {
                SqlSetCommand("select modulf1.nrap_poz_obl_kal(:ident::varchar, :nrkop::int, :_rok_kal::int2,:_ksi::int2,:_mc_kal::int2)");
                SqlAddParameter("ident", ident)  ;
                SqlAddParameter("nrkop",nrkop)  ;
                SqlAddParameter("_rok_kal", p_rokkal)  ;
                SqlAddParameter("_ksi", ksiegi)  ;
                SqlAddParameter("_mc_kal", p_mckal)  ;
                SqlOpenDml()   ;
            }
            else
            {

                // A positive _id_ks_waluta selects the currency function. It gets the
                // second-period form only when p_rok2 and p_mc2 are both nonzero.
                if(_id_ks_waluta > 0 )

                {

                    if(p_rok2 !=0 && p_mc2 != 0 )

                    {

                        SqlSetCommand("select modulf1.nrap_poz_obl_wal(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_rok2::int2,:_mc2::int2, :_id_ks_waluta::bigint )");
                        SqlAddParameter("_rok2", p_rok2)  ;
                        SqlAddParameter("_mc2", p_mc2)  ;
                    }
                    else
                    {

                        SqlSetCommand("select modulf1.nrap_poz_obl_wal(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_id_ks_waluta::bigint  )");

                    }

                    // The currency id is added for both currency forms, after the optional
                    // second-period parameters.
                    SqlAddParameter("_id_ks_waluta", _id_ks_waluta)  ;

                 }
                else

                  {

                      // The four-period function is chosen only when both the second and third
                      // periods are fully set. The fourth-period values are passed as they are,
                      // without a check.
                      if(p_rok2 != 0 && p_mc2 != 0 && p_rok3 != 0 && p_mc3 != 0 )

                      {

                         SqlSetCommand("select modulf1.nrap_poz_oblAB(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_rok2::int2,:_ksi2::int2, :_mc2::int2, :_rok3::int2,:_ksi3::int2, :_mc3::int2, :_rok4::int2,:_ksi4::int2, :_mc4::int2 )");
                         SqlAddParameter("_rok2", p_rok2)  ;
                         SqlAddParameter("_ksi2", p_ksiegi2)  ;
                         SqlAddParameter("_mc2", p_mc2)  ;
                         SqlAddParameter("_rok3", p_rok3)  ;
                         SqlAddParameter("_ksi3", p_ksiegi3)  ;
                         SqlAddParameter("_mc3", p_mc3)  ;
                         SqlAddParameter("_rok4", p_rok4)  ;
                         SqlAddParameter("_ksi4", p_ksiegi4)  ;
                         SqlAddParameter("_mc4", p_mc4)  ;

                      }
                      else
                      {

                         if(p_rok2 != 0 && p_mc2 != 0 )

                         {

                            // by[0] is the routine count from the first query. For example, a
                            // count of 3 selects nrap_poz_obl_k, which also takes a second book
                            // (_ksi2); a count of 0 falls back to nrap_poz_obl without it.
                            if(by[0] > 0 )

                            {

                               SqlSetCommand("select modulf1.nrap_poz_obl_k(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_rok2::int2, :_ksi2::int2, :_mc2::int2 )");
                               SqlAddParameter("_rok2", p_rok2)  ;
                               SqlAddParameter("_ksi2", p_ksiegi2)  ;
                               SqlAddParameter("_mc2", p_mc2)  ;

                            }
                            else
                            {
                               SqlSetCommand("select modulf1.nrap_poz_obl(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2, :_rok2::int2,:_mc2::int2 )");
                               SqlAddParameter("_rok2", p_rok2)  ;
                               SqlAddParameter("_mc2", p_mc2)  ;
                            }

                         }
                         else
                         {

                            // This is the single-period fallback, used when p_rok2 or p_mc2 is
                            // zero.
                            SqlSetCommand("select modulf1.nrap_poz_obl(:ident::varchar, :nrkop::int, :_rok::int2,:_ksi::int2,:_mc::int2)");


                         }


                      }

                 }
                 // These five parameters are shared by every non-calendar SQL string, so they are
                 // added once after the branch-specific ones and before the function is run.
                 SqlAddParameter("ident", ident)  ;
                 SqlAddParameter("nrkop", nrkop)  ;
                 SqlAddParameter("_rok", p_rok)  ;
                 SqlAddParameter("_ksi", ksiegi)  ;
                 SqlAddParameter("_mc", p_mc)  ;
                 SqlOpenDml()   ;
            }
            // Only rows with druk=true are returned, in lp order. The twelve values are rounded to
            // two decimals into one array, and nulls default to font 0, druk_zlec false and pkumul
            // '0'.
            s1 = @"
                SELECT lp,opis1,pardru1,pardru2,coalesce(font,0),
                       array[round(pwar1,2),round(pwar2,2),round(pwar3,2),round(pwar4,2),round(pwar5,2),round(pwar6,2),round(pwar7,2),round(pwar8,2),round(pwar9,2),round(pwar10,2),round(pwar11,2),round(pwar12,2)] as pwar,
                       id as id_ks_rap_poz,coalesce(druk_zlec,false),coalesce(pkumul,'0') as pkumul,kont_synt,opis2,opis3,opis4
                FROM ks_rap_poz
                WHERE ident=:ident and coalesce(nrkop,0)=:nrkop and druk=true
                ORDER BY lp
               ";
               SqlSetCommand(s1);
               SqlAddParameter("ident",ident);
               SqlAddParameter("nrkop",nrkop);
               SqlOpenQuery();

              // Both versions of s20 take a position id through id_ks_rap_poz, which matches the
              // id column returned by s1. The currency version passes _id_ks_waluta as an extra
              // argument, while the other version orders its rows by zlece.
              if(_id_ks_waluta > 0 )

              {
               s20 = @"
                  select zlece, opis, array[round(pwar1,2),round(pwar2,2),round(pwar3,2),round(pwar4,2),round(pwar5,2),round(pwar6,2),round(pwar7,2),round(pwar8,2),round(pwar9,2),round(pwar10,2),round(pwar11,2),round(pwar12,2)] as pwar , rapob
                  from modulf1.nrap_poz_zle_wal( :_rok::smallint, :_mc::smallint, :_ksiegi::smallint, :id_ks_rap_poz::bigint, :_id_ks_waluta::bigint )
                         x( zlece character varying, opis character varying, pwar1 numeric, pwar2 numeric, pwar3 numeric, pwar4 numeric, pwar5 numeric, pwar6 numeric, pwar7 numeric, pwar8 numeric, pwar9 numeric, pwar10 numeric, pwar11 numeric, pwar12 numeric, rapob text[]);
               ";
              }
              else
              {
               s20 = @"
                  select zlece, opis, array[round(pwar1,2),round(pwar2,2),round(pwar3,2),round(pwar4,2),round(pwar5,2),round(pwar6,2),round(pwar7,2),round(pwar8,2),round(pwar9,2),round(pwar10,2),round(pwar11,2),round(pwar12,2)] as pwar , rapob
                  from modulf1.nrap_poz_zle( :_rok::smallint, :_mc::smallint, :_ksiegi::smallint, :id_ks_rap_poz::bigint)
                         x( zlece character varying, opis character varying, pwar1 numeric, pwar2 numeric, pwar3 numeric, pwar4 numeric, pwar5 numeric, pwar6 numeric, pwar7 numeric, pwar8 numeric, pwar9 numeric, pwar10 numeric, pwar11 numeric, pwar12 numeric, rapob text[])
                  order by zlece;
               ";

              }
          }


    }

}
