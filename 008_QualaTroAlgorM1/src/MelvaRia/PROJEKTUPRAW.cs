/*
 * Each method checks access to the project in idprojekt by calling the SQL function
 * produkcja.uprawnienia with a one-letter code that differs per method. When the first selected
 * value is false, the method shows a message and sets result to false. When the check passes,
 * result is left as it was.
 */
namespace QualaTro.Algor.M1.MelvaRia
{
    using QualaTro.Algor;

    public class PROJEKTUPRAW : AlgorBase
    {
        /// <summary>Sprawdzanie uprwanien</summary>
        public void A00()
        {
          SqlSetCommand(" SELECT produkcja.uprawnienia('E'::text,:_id::text) ");
          SqlAddParameterT("_id", idprojekt);
          SqlOpenQuery();
          S = ReadSelect();

          if (!S[0])
          {
            ShowM("Nie posiadasz uprawnień","Komunikat");
            result = false ;
          };
        }

        /// <summary>Sprawdzanie uprawnien</summary>
        public  void A01()
        {
          // Only A01 loads idprojekt from the toolbar. A00 and A02 use whatever value idprojekt
          // already holds, so they depend on it having been set first.
          idprojekt = GetToolStripValue("PRO00", "PRO00_id_projekt_rejestr");

          SqlSetCommand(" SELECT produkcja.uprawnienia('U'::text,:_id::text) ");
          SqlAddParameterT("_id", idprojekt);
          SqlOpenQuery();
          S = ReadSelect();

          if (!S[0])
          {
            ShowM("Nie posiadasz uprawnień","Komunikat");
            result = false ;
          };
        }

        /// <summary>Sprawdzanie uprawnien</summary>
        public void A02()
        {
          SqlSetCommand(" SELECT produkcja.uprawnienia('M'::text,:_id::text) ");
          SqlAddParameterT("_id", idprojekt);
          SqlOpenQuery();
          S = ReadSelect();

          if (!S[0])
          {
            ShowM("Nie posiadasz uprawnień","Komunikat");
            result = false ;
          };
        }

    }
}
