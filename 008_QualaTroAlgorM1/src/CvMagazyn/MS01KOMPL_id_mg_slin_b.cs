/*
 * Looks up the mg_slin row whose id is in field id_mg_slin_b and copies its nazwa and id_mg_jmiar
 * into nazwa_b and id_mg_jmiar_b.
 */
using System.Windows.Forms;



namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MS01KOMPL_id_mg_slin_b:AlgorBase
    {
        public void A03 ()
        {
            TGr = (object[])ReadField("id_mg_slin_b");
            // With an empty id no query runs and both target fields keep their previous values.
            if (!IsEmpty(TGr[0]/* id */))
            {
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
                SqlAddParameter("id_s", TGr[0]);
                SqlOpenQuery();
                TSl = (object[])ReadSelect();
                // Indexes 0 and 1 follow the SELECT column order.
                SaveField("nazwa_b", TSl[0],
                          "id_mg_jmiar_b", TSl[1]);
            }
        }
    }
}
