/*
 * A00 runs one sequence on SQL command slot 0. It calls XlsToPg with my_tabela and a yyyy-MM-dd
 * date format, reads the table-existence flag, then calls modulf1.lorrorix_kontr. The whole
 * sequence runs between ProgressStart and ProgressStop.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using System.Dynamic;
using System.Linq;

namespace QualaTro.Algor.F1.ExcelLorrorix
{
    public class XTBXLSKONTR:AlgorBase
    {
        public void A00()
        {
            ProgressStart();
            XlsToPg("" + "", 0, "my_tabela", "yyyy-MM-dd", 4, false, "" + "");
            // Yields a single boolean, false rather than no row when public.lorrorix_kontrahenci is
            // absent, so the result always has one row.
            SqlSetCommand(" select coalesce(( select true from pg_tables where schemaname='public' and tablename='lorrorix_kontrahenci' ),false) ", 0);
            SqlOpenQuery(0, null);
            // The existence flag is read into TAB before slot 0 is given its next command.
            TAB = (object[])ReadSelect(0);
            // Builds the call with an empty text literal as its one argument.
            SqlSetCommand("select modulf1.lorrorix_kontr(" + "" + "''::text)" + "", 0);
            SqlOpenQuery(0, null);
            ProgressStop();
            ShowM("Wczytanie zakończone", "Księgowość", 0, 0);
        }

        public XTBXLSKONTR()
        {
        }
    }
}
