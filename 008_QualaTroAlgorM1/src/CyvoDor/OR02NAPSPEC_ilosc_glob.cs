/*
 * Computes ilosc_glob_przel by dividing ilosc_glob by the przelicznik of the mg_przeliczniki row
 * named by id_mg_przeliczniki, rounded to four places. When that reference is empty, the quantity
 * is copied unchanged; when id_mg_zam_obce is empty or the factor is missing or zero, nothing is
 * divided.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Common;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC_ilosc_glob : AlgorBase
    {
        public void A09()
        {

            TGrid = ReadField2("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_glob", "id_mg_slin");
            TGrid9 = ReadField("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_glob", "id_mg_slin");

              // go gates the division, and either emptiness check below can clear it.
              go = true;
              if (IsEmpty(TGrid9[0]))
              {
                  go = false;
              }

              if (IsEmpty(TGrid9[1]))
              {
                  // With no przelicznik, the global quantity is stored as it is.
                  SaveField(("ilosc_glob_przel"), TGrid[2]);
                  go = false;

                  SqlSetCommand(" SELECT count(*) FROM mg_przeliczniki WHERE id_mg_slin = :id_s ", 0);
                  SqlAddParameter("id_s", TGrid[3]);
                  SqlOpenQuery(0, null);
                  TIP = ReadSelect(0);

              }


              if (go)
              {
                  // coalesce turns a NULL factor into 0, which the nonzero check below then skips.
                  SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
                  SqlAddParameterT<long>("id_p", TGrid[1]);
                  SqlOpenQuery(0, null);
                  TJmP = ReadSelect(0);

                  if (!IsSelect)
                  {
                      // When no row matches, TJmP is reset and the method returns without saving.
                      TJmP = Tabl(0, 0);
                      return;
                  }

                  if (TJmP[1] != 0)
                  {

                      // For example, ilosc_glob 10 with factor 3 gives 3.3333.
                      il_glob_prz = Round(TGrid[2] / TJmP[1], 4);

                      SaveField("ilosc_glob_przel", il_glob_prz);
                  }

              }

        }

    }
}
