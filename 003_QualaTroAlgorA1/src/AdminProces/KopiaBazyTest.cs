/*
 * Sets the inherited directory to a PostgreSQL bin folder, then passes it, a tar format option and
 * an output path to ProcesStart_PG_DUMP.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing.Imaging;

using QualaTro.Algor;

namespace QualaTro.Algor.A1.AdminProces
{
    public class KopiaBazyTest : AlgorBase
    {

        public void A00()
        {
            // This assigns the inherited field, so it stays changed on the instance after A00
            // returns.
            directory = @"K:\build\eden\exe\postgresql-8.2.20-1\bin";
            string tar = "  --format tar "; // m.in takie co nie wymagaj¹ uprawnieñ superuser
            string by = @"d:/zgk_v3_zwykly4.sql";
            ProcesStart_PG_DUMP(directory, tar, by);
        }
    }
}
