/*
 * Holds three handlers. A01 and A12 refresh the grids named MR02SGR and MR02SGR1. A11 reads the
 * current "id" field and uses a SQL EXISTS query to check whether any mg_kosztorys_grupy row has
 * id_mg_kosztorys_grupy equal to that id.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MR02SGR : AlgorBase
    {
        public void A01()
        {
            this.GridRefresh("MR02SGR");
            return;
        }

        public void A11()
        {
            this.T = this.ReadField("id");
            this.SqlSetCommand(" SELECT exists (select id from mg_kosztorys_grupy where id_mg_kosztorys_grupy=:_id) ", 0);
            this.SqlAddParameterT<long>("_id", this.T[0]);
            this.SqlOpenQuery(0, null);
            this.VAL = this.ReadSelect(0);
            // VAL[0] is the single boolean column from the EXISTS select. A match sets result to
            // false, and no match leaves result unchanged.
            if (this.VAL[0])
            {
                this.result = false;
                return;
            }
            return;
        }

        public void A12()
        {
            this.GridRefresh("MR02SGR1");
            return;
        }

    }
}
