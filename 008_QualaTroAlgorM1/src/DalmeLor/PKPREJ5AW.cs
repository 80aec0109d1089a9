/*
 * Reads the master record's id and, when it is not empty, shows the sam_trasy rows matching that
 * id and rokKal in a grid ordered by data.
 */
namespace QualaTro.Algor.M1.DalmeLor
{
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Data.Odbc;
    using System.Data.Sql;

    public class PKPREJ5AW : AlgorBase
    {

        public void A00()
        {
            T = ReadFieldMaster("id");
            // With an empty id, no query runs and the grid is left as it was.
            if (!IsEmpty(T[0]))
            {
                wh = "id_sam_pojazdy=" + ToString(T[0]) + " and rok=" + ToString(rokKal);
                GridSelect("*", "sam_trasy", wh, "", "", "", "data");
            }
        }
    }
}
