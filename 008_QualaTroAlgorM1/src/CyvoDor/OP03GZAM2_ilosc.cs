/*
 * Recomputes the field ilosc_przel when ilosc changes: A01 stores ilosc, and A03, which needs A01
 * to have run first, compares the current value with it and, if they differ, divides by the factor
 * read from mg_przeliczniki.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
   public class OP03GZAM2_ilosc : AlgorBase
   {
      public void A01()
      {
         TT1 = (object[])ReadField( "ilosc");
      }

      public void A03()
      {
         TT2 = (object[])ReadField( "ilosc");
         if(!Equals(TT1[0], TT2[0]))
         {
            T = (object[])ReadField( "id_mg_przeliczniki", "ilosc_przel", "ilosc");
            // Without a usable factor the converted value stays equal to ilosc.
            il_prz = T[2];
            if(!IsEmpty(T[0]))
            {
               SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
               SqlAddParameterT<long>("id_p", T[0]);
               SqlOpenQuery();
               TJmP = (object[])ReadSelect(0);
               if(!IsSelect)
               {
                  TJmP = Tabl(0, 0);
               }
               else
               {
                  if(TJmP[1] != 0)
                  {
                     // For example, ilosc 10 with factor 4 gives 2.5; a factor that is null is
                     // read as 0, so this division is skipped.
                     il_prz = Round(T[2] / TJmP[1], 4);
                  }
               }
            }
            SaveField("ilosc_przel", il_prz);
         }
      }
   }
}
