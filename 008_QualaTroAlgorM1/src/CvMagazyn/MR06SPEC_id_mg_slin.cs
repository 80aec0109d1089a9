/*
 * When the id_mg_slin field holds a value, looks up that mg_slin row and copies its nazwa and
 * id_mg_jmiar into the same-named fields.
 */
using System.Windows.Forms;


using QualaTro.Algor.M1.CvMagazyn;

namespace QualaTro.Algor.M1.CvMagazyn
{
   public class MR06SPEC_id_mg_slin: AlgorBase
   {
      public void A03()
      {
         TGr = ReadField("id_mg_slin");
         if (!IsEmpty(TGr[0]))
         {
            SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ", 0);
            SqlAddParameter("id_s", TGr[0]);
            SqlOpenQuery();
            TSl = ReadSelect();
            // Indexes follow the SELECT column order: 0 is nazwa, 1 is id_mg_jmiar.
            SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1]);
         }
      }

   }

}
