/*
 * Copies the original invoice's line items into a correction document through a database function,
 * then refreshes grid SR01POZ and runs its algorithms 42 and 3.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
   {
   public class BSR01POZKORALL : AlgorBase
      {
      /// <summary>
      /// Przepisanie pozycji z faktury pierwotnej ( korekta 6 )
      /// </summary>
      public void A00()
         {
         T1 = ReadFieldMasterMaster("rodzaj");
         if ( T1[0] =="K" ) // korekta
            {
            k = ShowM("Czy wykonać wczytanie pozycji faktury pierwotnej?", "Sprzedaż", 4, 1);
            // Any other answer leaves the document unchanged and shows no message.
            if ( k == 6 )
               {
               // T[0] and T[1] hold these two master fields, passed to the query as bigint.
               T = ReadFieldMaster( "id_mg_sprzedaz", "id");
               SqlSetCommand(" SELECT * FROM mg.mg_korekta_poz_multi_all(:id_sprz::bigint,:id_velsavik::bigint) x (id_new bigint) ", 0);
               SqlAddParameter("id_sprz", T[0]);
               SqlAddParameter("id_velsavik", T[1]);
               SqlOpenDml();
               GridRefresh("SR01POZ");
               RunAlgor("SR01POZ", 42);
               RunAlgor("SR01POZ", 3);
               return;
               }
            }
         else ShowM("Przepisanie możliwe tylko dla korekt !", "Sprzedaż", 0, 2);
         }
      }
   }
