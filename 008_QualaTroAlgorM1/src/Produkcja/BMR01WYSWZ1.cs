/*
 * Passes the master record's id and the MR01 panel's id field to the database function
 * produkcja.wysylka_wz_wstaw, then reloads both grids so they show the result.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
   public class BMR01WYSWZ1 : AlgorBase
   {
      public void A00()
      {
         T1 = ReadFieldMaster("id");
         T = ReadFieldPanel("MR01", "id");

         st = T[0];

         SqlSetCommand(" SELECT produkcja.wysylka_wz_wstaw(:idw::bigint,:st::text)");
         SqlAddParameterT<long>("idw", T1[0]);
         SqlAddParameterT<string>("st", st);
         SqlOpenDml();
         GridRefresh("MR01WYS", T1[0]);
         GridRefresh("MR01WYSWZ");
      }
   }
}
