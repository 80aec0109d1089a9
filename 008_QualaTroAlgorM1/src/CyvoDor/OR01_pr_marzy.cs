/*
 * Copies a changed pr_marzy value to the mg_zam_wlasne_poz rows linked by id. A01 stores the field
 * in TT1, and A03 rereads it with the id into TT2, so A01 must run first for the comparison to see
 * the earlier value.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
   public class OR01_pr_marzy:AlgorBase
   {

       public void A01()
       {
          TT1 = ReadField2("pr_marzy");
       }
       public void A03()
       {
           TT2 = ReadField2("pr_marzy","id");

           // Nothing is written when the value is unchanged or has been cleared to empty.
           if (!Equals(TT1[0], TT2[0]))
           {
               if (!IsEmpty(TT2[0]))
               {
                   SqlSetCommand(" SELECT exists (select 1 FROM mg_zam_wlasne_poz WHERE id_mg_zam_wlasne=:id_zam) ", 0);
                   SqlAddParameterT<long>("id_zam", TT2[1]);
                   SqlOpenQuery(0, null);
                   EXI = ReadSelect(0);

                   if (EXI[0])
                   {
                       // Because coalesce treats null as 0, rows that already hold the new value
                       // are left alone.
                       SqlSetCommand(" UPDATE mg_zam_wlasne_poz SET pr_marzy=:rabat::numeric WHERE id_mg_zam_wlasne=:id_zam AND coalesce(pr_marzy,0)<>coalesce(:rabat::numeric,0) ", 0);
                       SqlAddParameterT<long>("id_zam", TT2[1]);
                       SqlAddParameterT<decimal>("rabat", TT2[0]);
                       SqlOpenQuery(0, null);
                       N = ReadSelect(0);
                       SetCursor(2, "Zmiana rabatu", "Zmieniono rabat na pozycjach zamówienia", 2);
                   }
               }
           }
       }

    }
}
