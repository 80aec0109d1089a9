/*
 * Computes ilosc_glob_przel by dividing ilosc_glob by the factor of the chosen mg_przeliczniki
 * row. TGrid9 decides whether conversion runs, and TGrid supplies the query keys and quantity.
 */
using System.Data.OleDb;
using QualaTro.Algor;
using System.Resources;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC2_ilosc_glob : AlgorBase
    {
        
        public void A09()
        {

            TGrid = ReadField2("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_glob", "id_mg_slin");

            TGrid9 = ReadField("id_mg_zam_obce", "id_mg_przeliczniki", "ilosc_glob", "id_mg_slin");
            go = true;
            // An empty id_mg_zam_obce skips conversion.
            if (IsEmpty(TGrid9[0])) {go = false;}
              if (IsEmpty(TGrid9[1]))
              {
                       // Without a conversion row, the quantity is copied unchanged.
                       SaveField("ilosc_glob_przel", TGrid[2]);
                       go = false;
                       SqlSetCommand(" SELECT count(*) FROM mg_przeliczniki WHERE id_mg_slin = :id_s ");
                       SqlAddParameter("id_s", TGrid[3]);
                       SqlOpenQuery();
                       TIP = ReadSelect();
              }

              if (go)
              {
                     SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                     SqlAddParameterT<long>("id_p", TGrid[1]);
                     SqlOpenQuery();
                     TJmP = ReadSelect();
                     // When no row matches, the method returns without saving.
                     if (IsSelect == false)
                      {TJmP = Tabl((object)0, (object)0);
                      return;}
                     // A zero or null factor (coalesced to 0) leaves the field untouched, so there
                     // is no division by zero.
                     if (TJmP[1] != 0)
                     {
                     // For example, 10 / 3 gives 3.3333.
                     il_glob_prz = Round(TGrid[2] / TJmP[1], 4);
                         SaveField("ilosc_glob_przel", il_glob_prz);
                     }
              }
           

        }
    }
}
