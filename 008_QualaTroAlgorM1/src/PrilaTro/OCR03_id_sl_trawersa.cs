/*
 * Passes the first value of field id_sl_trawersa to ocynk.trawersa_status and shows the returned
 * first column in a message when it is not empty.
 */
using System;
using QualaTro;

namespace QualaTro.Algor.M1.PrilaTro
{
   public class OCR03_id_sl_trawersa : AlgorBase
   {
      public void A03()
      {
         TR = (object[])ReadField("id_sl_trawersa");
         SqlSetCommand(@" SELECT ocynk.trawersa_status(:_id_sl_trawersa :: bigint) ");

         // Only the first element of the field's array is bound, as Int64 to match the query's
         // bigint cast.
         SqlAddParameterT<Int64>("_id_sl_trawersa", TR[0]);

         SqlOpenQuery();

         KOM = (object[])ReadSelect();
         if (KOM[0] != "")
            ShowM(KOM[0], "Ocynkownia", 0, 2);
      }
   }
}
