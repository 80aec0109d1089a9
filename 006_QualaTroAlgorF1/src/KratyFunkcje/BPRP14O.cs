/*
 * Fills the PRP14 grid with a weekly view for a period picked in two combos, filtered by values
 * from the PRP14 tool strip. A00 turns each non-empty filter into a condition in the inherited wh
 * and its negation in not_wh, then passes both with the period and flags to
 * kraty.plan_prod_tygodnie_view. It then reads two 15-value rows for the same period, one of texts
 * and one of week numbers, which name and show or hide the grid columns ty1 to ty15 before the
 * grid is refreshed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRP14O : AlgorBase
    {
        /// <summary>
        /// Negated counterpart of wh: every condition appended to wh is appended here in inverted
        /// form.
        /// </summary>
        private dynamic not_wh ;

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal; a null value
        /// gives an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    
        public void A00()
        {
             dynamic _anip = GetToolStripValue("PRP14", "PRP14_anip");
             dynamic _paoczkox = GetToolStripValue("PRP14", "PRP14_aoczkox");
             dynamic _paoczkoy = GetToolStripValue("PRP14", "PRP14_aoczkoy");
             dynamic _anosny = GetToolStripValue("PRP14", "PRP14_anosny");
             dynamic _pkapla_od = ReadCombo("CBPRRMMALL");
             dynamic _pkapla_do = ReadCombo("CBPRRMMALL1");
             dynamic _am2 = GetToolStripValue("PRP14", "PRP14_am2");
             dynamic _akg = GetToolStripValue("PRP14", "PRP14_akg");
             // Each period value is split on "-"; element 0 is bound below as the year and element
             // 1 as the month.
             dynamic _rok = SplitToTabl(_pkapla_od,"-");
             dynamic _rok_do = SplitToTabl(_pkapla_do,"-");
             
            // An empty filter adds "and true" to both strings. For example, _anip = "AB" gives wh
            // " and k.skrot ~'^AB'" and not_wh " and k.skrot !~'^AB'", a PostgreSQL regex prefix
            // match and its negation.
            if (_anip != "")
            { 
                wh = " and k.skrot ~'^" + EscapeSqlLiteral(_anip) + "'";
                not_wh = " and k.skrot !~'^" + EscapeSqlLiteral(_anip) + "'";
            }
            else 
            {
                wh = "and true";
                not_wh = " and true";
            }
            if (_paoczkox != "")
            { 
                // The quoted value is cast to int in SQL, so "5" yields zs.oczkox='5'::int in wh
                // and zs.oczkox<>'5'::int in not_wh.
                wh = wh + " and zs.oczkox='" + EscapeSqlLiteral(_paoczkox) + "'::int";
                not_wh = not_wh + " and zs.oczkox<>'" + EscapeSqlLiteral(_paoczkox) + "'::int";
            }
            else 
            {
                wh = wh + " and true";
                not_wh = not_wh + " and true";
            }
            
            if (_paoczkoy != "")
            { 
                wh = wh + " and zs.oczkoy='" + EscapeSqlLiteral(_paoczkoy) + "'::int";
                not_wh = not_wh + " and zs.oczkoy<>'" + EscapeSqlLiteral(_paoczkoy) + "'::int";
            }
            else 
            {
                wh = wh + " and true";
                not_wh = not_wh + " and true";
            }

            if (_anosny != "")
            { 
                wh = wh + " and slin.indek ~'^" + EscapeSqlLiteral(_anosny) + "'";
                not_wh = not_wh + " and slin.indek !~'^" + EscapeSqlLiteral(_anosny) + "'";
             }
            else 
            {
                wh = wh + " and true";
                not_wh = not_wh + " and true";
             }
            
            // Run as DML with _akg cast to boolean; no result of this call is read here.
            SqlSetCommand(@"SELECT kraty.plan_prod_tygodnie_view(:_od::text,:_do::text,:_m2::text,:_wh::text,:_not_wh::text,:_m2_kg::boolean)");
            SqlAddParameterT<string>("_od",_pkapla_od);
            SqlAddParameterT<string>("_do",_pkapla_do);
            SqlAddParameterT<string>("_m2",_am2);
            SqlAddParameterT<string>("_wh",wh);
            SqlAddParameterT<string>("_not_wh",not_wh);
            SqlAddParameterT<string>("_m2_kg",_akg);
            SqlOpenDml();
            
            // PostgreSQL's WEEK field is the ISO week, so 31 December gives 52 or 53, or 1 when it
            // falls in the next ISO year; the value is kept in TW.
            SqlSetCommand(@" SELECT extract('WEEK' from quote_literal(:_rok::text||'-12-31')::date)::integer ");
            SqlAddParameterT<short>("_rok",_rok[0]);
            SqlOpenQuery();

            TW = (object[])ReadSelect();
            // Fifteen text values for the period; the loop shows element i-1 in the heading of
            // column ty<i>.
            s1=@"select *
                   		      from kraty.tygodnie_data( :_rok::smallint, :_mc::smallint, :_rok_t::smallint, :_mc_t::smallint) x
                                  (  ty1 text, ty2 text, ty3 text, ty4 text, ty5 text, ty6 text, ty7 text,
            				    ty8 text, ty9 text, ty10 text,ty11 text, ty12 text, ty13 text, ty14 text, ty15 text);";

            SqlSetCommand(s1);
            SqlAddParameterT<short>("_rok", _rok[0]);
            SqlAddParameterT<short>("_mc", _rok[1]);
            SqlAddParameterT<short>("_rok_t", _rok_do[0]);
            SqlAddParameterT<short>("_mc_t", _rok_do[1]);
            SqlOpenQuery();

            TD = (object[])ReadSelect();

            s1 = @"select *
                   		      from kraty.tygodnie( :_rok::smallint, :_mc::smallint, :_rok_t::smallint, :_mc_t::smallint) x
                                  ( ty1 int, ty2 int, ty3 int, ty4 int, ty5 int,
            				   ty6 int, ty7 int, ty8 int, ty9 int, ty10 int,
            					ty11 int, ty12 int, ty13 int, ty14 int, ty15 int);";
            SqlSetCommand(s1);
            SqlAddParameterT<short>("_rok", _rok[0]);
            SqlAddParameterT<short>("_mc", _rok[1]);
            SqlAddParameterT<short>("_rok_t", _rok_do[0]);
            SqlAddParameterT<short>("_mc_t", _rok_do[1]);
            SqlOpenQuery();

            TO= (object[])ReadSelect();

            // i is incremented before use, so a first week of 48 gives column ty1 titled "Tydzień
            // 48" with TD[0] on the second line.
            i=0;
            foreach(dynamic n in TO)
            {   
                nx = n;
                i = i+1;

                pole = "ty"+ToString(i);
                nazwa = "Tydzień "+ToString(nx)+"\nPt "+TD[i-1];
                TextColumn(pole,nazwa);
                // A week number of 0 passes true to HideColumn, any other number false.
                nn = nx == 0 ? true : false;
                HideColumn(pole,nn);
            }
            // Message and refreshes come only after every column has been named and shown or
            // hidden.
            ShowM("Generowanie zakończone.","Komunikat",0,0);
            GridRefresh("PRP14");
            GridRefreshMyForm("PRP14");
        }
    }
    
    
}
