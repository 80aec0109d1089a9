using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo
{
   /// <summary>
   /// Checks an absence entry: end date not before start date, within one month.
   /// </summary>
   public class PR14C_d_do : AlgorBase
      {

      public void A02()
      {
         DN = ReadField("d_od", "d_do");

         if  (!IsEmpty(DN[1]) && !IsEmpty(DN[0]) ) 
         { 
            if (DN[1] < DN[0])
            {
               ShowM  ("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3); 
               result = false; 
            }
         }

         // Both dates are compared only on their first 8 characters of the string form, so same
         // month means equal prefixes; the end-date check above does not stop this check from
         // running, and an empty end date is not compared.
         prrmm1 = Substring(ToString(DN[0]), 0, 8); 
         prrmm2 = Substring(ToString(DN[1]), 0, 8);  
         a = Equals(prrmm1, prrmm2);  
         if (!a && !IsEmpty(DN[1])) 
         { 
            ShowM  ("Podziel nieobecność na przedziały miesięczne", "Komunikat", 0, 2); 
            result = false; 
         }

         return;
      }


      public void A03()
      {
      
         T = ReadField("d_od", "rok", "mc"); 

         if  (IsEmpty(T[1]) ) 
         { 
            // When "rok" is empty the database derives it from the start date; the empty value is
            // still passed as the second argument.
            SqlSetCommand(@" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ");  
            SqlAddParameter("_d_od", T[0]); 
            SqlAddParameterT<long>("_rok", T[1]); 
            SqlOpenQuery(); 
            TId = ReadSelect(0); 
            SaveField("rok", TId[0]); 
         } 
      
         if  (IsEmpty(T[2]) ) 
         { 
            SqlSetCommand(@" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ");  
            SqlAddParameter("_d_od", T[0]); 
            SqlAddParameterT<long>("_mc", T[2]); 
            SqlOpenQuery(); 
            TId1 = ReadSelect(0); 
            SaveField("mc", TId1[0]); 
         }

         return;
      }


      }
}
