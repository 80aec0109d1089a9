/*
 * Loads a semicolon-separated file into my_tabela, then replaces the contents of dane.zup1_nota
 * with it, or creates that table when missing. It then runs modulf1.sql_csv_sql and
 * iksys.stan_transakcji, refreshes three grids and shows a completion message.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.F1.KsDbf
{
    public class IMPZUP1 : AlgorBase
    {
        public void A00()
        {
            // T lists 43 column types, five "N" then 38 "C"; the last CsvToPg argument names it as
            // "T".
            T = Tabl("N", "N", "N", "N", "N"
                , "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C"
                , "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C", "C"
                , "C", "C", "C", "C", "C", "C", "C", "C", "C", "C"
                );
            CsvToPg("", ";", "my_tabela", "yyyy-MM-dd", 1, false, "T");
            // Unlike IMPXLS, this checks the dane schema; coalesce yields false when no row
            // matches.
            SqlSetCommand(" SELECT coalesce(( select true from pg_tables where schemaname='dane' and tablename='zup1_nota' ),false) ");
            SqlOpenQuery();
            TAB = ReadSelect();
            if (TAB[0])
            {
                // Deleting then inserting keeps the existing table definition, so my_tabela's
                // columns must match it in order.
                SqlSetCommand(" DELETE FROM dane.zup1_nota ");
                SqlOpenDml();
                SqlSetCommand(" INSERT INTO dane.zup1_nota SELECT * FROM my_tabela ");
                SqlOpenDml();
            }
            else
            {
                SqlSetCommand(" SELECT * into dane.zup1_nota FROM my_tabela ");
                SqlOpenDml();
            }
            SqlSetCommand(" SELECT modulf1.sql_csv_sql(); ");
            SqlOpenDml();
            SqlSetCommand(" SELECT iksys.stan_transakcji(); ");
            SqlOpenDml();
            // The grids are refreshed only after both SQL functions have run, so they show the
            // post-import state.
            GridRefreshForm("Dowody", "KR01");
            GridRefreshForm("Kasa", "KR04");
            GridRefreshForm("Kasa poz", "KR04RAP");
            ShowM("Import zakończony.", "Ksiegowość");
        }
    }
}
