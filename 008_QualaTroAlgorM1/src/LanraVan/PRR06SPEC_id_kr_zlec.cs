/*
 * Reads id_kr_zlec and, when it is not empty, fetches zlepr and id_kontr_perso for that id from
 * kraty.kr_zlec and saves them into same-named fields.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06SPEC_id_kr_zlec : AlgorBase
    {
        #region PRR06SPEC_id_kr_zlec Members 

        public void A03()
        {
            this.T = (Object[])this.ReadField("id_kr_zlec");
            if (!this.IsEmpty(this.T[0]))
            {
                // Pobranie 
                this.SqlSetCommand(@" SELECT zlepr, id_kontr_perso FROM kraty.kr_zlec where id=:_id ");
                this.SqlAddParameter("_id", this.T[0]);
                this.SqlOpenQuery();
                this.TS = (Object[])this.ReadSelect();
                // TS[0] and TS[1] follow the SELECT column order, so reordering the columns would
                // swap the saved fields.
                this.SaveField("zlepr", this.TS[0], "id_kontr_perso", this.TS[1]);
            }
        }

        #endregion


    }
}
