/*
 * Refuses with a message when the chosen calendar month precedes the month stored for module P1.
 * Otherwise it asks the user to confirm moving dismissed employees to the archive for that month.
 */
namespace QualaTro.Algor.P1.Kadry
{
   public class BHF04 : AlgorBase
   {
      public void A00()
      {
         r = ToInt(rokKal);
         m = ToInt(mcKal);
         // Compares year first, then month, so (2023,12) < (2024,1) is true.
         SqlSetCommand("  " +
              "SELECT (:r::int2,:m::int2) "+
              "< "+
              "(moduly.rok_kal,moduly.mc_kal) "+
              "FROM  "+
              "iksys.moduly "+
              "WHERE "+
              "moduly.modul::text = 'P1'::text  "+
            "");
         SqlAddParameter ("r", r);
         SqlAddParameter ("m", m);
         SqlOpenQuery (0);
         K = ReadSelect (0);
         // mies hist
         if (K[0])
         {
            ShowM (
              "W archiwalnych miesiącach nie można aktualizować premii",
              "Kadry");
            return;
         }
         z = ShowM (
              "Czy przenieść do archiwum zwolnionych pracowników za "+
              MiesiacRok (m, r)+ " ?",
              "Kadry", 4);
         if (!(z == 6))
         {
            return;
         }
      }
    }


}
