/*
 * Loads a spreadsheet into a fresh table my_tabela, then empties and refills test_tabeli from it,
 * or creates test_tabeli from it when absent.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.F1.KsDbf
{
    public class IMPXLS : AlgorBase
    {
        public void A00()
        {
            // Dropping first means no my_tabela is left from an earlier run before XlsToPg loads
            // it.
            SqlSetCommand(" DROP table IF EXISTS my_tabela ");
            SqlOpenQuery();
            XlsToPg("", 0, "my_tabela", "yyyy-MM-dd", 4, false, "");
            // coalesce turns "no matching row" into false, so TAB[0] always holds a boolean.
            SqlSetCommand(" SELECT coalesce(( select true from pg_tables where schemaname='public' and tablename='test_tabeli' ),false) ");
            SqlOpenQuery();
            TAB = ReadSelect();
            if (TAB[0])
            {
                SqlSetCommand(" DELETE FROM test_tabeli ");
                SqlOpenQuery();
                // SELECT * needs my_tabela's columns to match test_tabeli's in count and order.
                SqlSetCommand(" INSERT INTO test_tabeli select * FROM my_tabela ");
                SqlOpenQuery();
            }
            else
            {
                // SELECT INTO creates test_tabeli with my_tabela's columns.
                SqlSetCommand(" SELECT * into test_tabeli FROM my_tabela ");
                SqlOpenQuery();
            }
        }
    }
}
