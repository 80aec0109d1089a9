/*
 * Reads the company header row, then calls the database function spr_finan_wp with the report
 * parameters and leaves its rows open on query slot 0. The company read must come first, because
 * its idoddz value becomes the oddz argument and both queries reuse slot 0.
 */
namespace QualaTro.Report.B1.BudzetObiekt5
{
    using System.Linq;
    using QualaTro.Algor;
    using System.Drawing.Printing;

    public partial class BUDZETSPRFIN : ReportBase
    {
        public void A85()
        {
            SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idoddz FROM iksys.v_firma ", 0);
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);
            // The x(...) column list types the function's record output, and a constant 'B' column
            // named ab is added to each row.
            s1 = @"
                   select *,'B'::text as ab from public.spr_finan_wp( :arok::smallint, :amc::smallint, :ksiegi::smallint, :oddz::character varying, :ident::character varying, :wersja::integer,  :dziel::numeric, :zaokr::integer )
                             x(lp integer, kol1 text, kol2 text, kol3 numeric, kol4 numeric, kol5 numeric, kol6 numeric, kol7 numeric, kol8 numeric, kol9 numeric, font integer, id_ks_rap_poz bigint);
                 ";
            SqlSetCommand(s1);
            SqlAddParameter("arok", arok);
            SqlAddParameter("amc", amc);
            SqlAddParameter("ksiegi", ksiegia);
            // Index 8 is idoddz, the ninth selected column, so reordering the first SELECT changes
            // this argument.
            SqlAddParameter("oddz", TFirma[8]);
            SqlAddParameter("ident", ident);
            SqlAddParameter("wersja", wersja);
            SqlAddParameter("dziel", dziel);
            SqlAddParameter("zaokr", zaokr);
            // A85 reads no rows itself; the result stays open on slot 0.
            SqlOpenQuery(0);
        }
    }
}
