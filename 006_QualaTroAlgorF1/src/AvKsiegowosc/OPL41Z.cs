namespace QualaTro.Algor.F1.AvKsiegowosc
{
   
   public class OPL41Z : AlgorBase
   {
      public void A06()
      {
         T = ReadField(new string[] { "rok_ksi" });
         // A non-empty rok_ksi value blocks the operation: the message is shown and result is set
         // to false.
         if (!IsEmpty(T[0]))
         {
            ShowM("Rekord został zablokowany przez księgowość - Możliwe jest tylko anulowanie poprzez funkcję <Anuluj opłatę>", "Komunikat", 0, 2);
            result = false;
         }
      }

      public void A09()
      {
         T = ReadField(new string[] { "oplata_rok", "reklamacja" });
         // When reklamacja is set and true, only a notice is shown; result stays unchanged, so the
         // operation still goes ahead.
         if (!IsEmpty(T[1]) && T[1])
         {
            ShowM("Zaznaczenie parametru <Reklamacja> spowoduje, że informacja będzie zaksięgowana bez względu na kwotę", "Komunikat", 0, 2);
         }
      }
   }
}
