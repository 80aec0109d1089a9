
/*
 * Asks for confirmation, then regenerates sick-pay and leave bases for the selected contract via
 * place.harmbza_generate_podstawy.
 */
namespace QualaTro.Algor.P1.Kadry
{
  public class BHR11PODF : AlgorBase
  {
    public void A00()
    {
      T = (object[]) ReadField("id_ka_umowy");
      if (!IsEmpty(T[0]))
      {
        x = (object) ShowM("Czy zaktualizować podstawy chorobowego i urlopu wybranego pracownika ?", "Kadry", 4, 1);
        // The answer 6 is treated as Yes; any other answer leaves the data unchanged.
        if (x == 6)
        {
          SqlSetCommand(" SELECT place.harmbza_generate_podstawy(:_id_ka_umowy::bigint) ");
          SqlAddParameter("_id_ka_umowy", T[0]);
          SqlOpenDml();
          ShowM("Aktualizacja zakończona", "Kadry");
        }
      }
    }
  }
}
