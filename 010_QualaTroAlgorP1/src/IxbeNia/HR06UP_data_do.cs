/*
 * Checks and fills date fields on a form. A02 rejects a range where "data_do" comes before
 * "data_od". A03 fills an empty "rok" or "mc" by passing "data_od" to a database function and
 * saving the first returned value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	using System.Data.SqlClient;

public class HR06UP_data_do: AlgorBase 
  {
    public void A02()
    {
      DN = ReadField (new string[]{"data_od", "data_do"});

      // The comparison runs only when both dates are filled, so a missing start or end date
      // passes.
      if (!IsEmpty (DN [1]) && !IsEmpty (DN [0])) {
        if (DN [1] < DN [0])
        {
          ShowM ("'Data do' nie może być wcześniejsza od 'Data od'");
          // A02 reports failure only by setting result to false; a valid range leaves result
          // unchanged.
          result = false;
        }
      }
    }

    public void A03()
    {
      T = ReadField (new string[]{"data_od", "rok", "mc"});

      // Each field is computed only while it is empty, so a value already entered is kept.
      if (IsEmpty (T [1])) {
        SqlSetCommand (" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ");
        SqlAddParameter ("_d_od", T [0]);
        SqlAddParameterT<long> ("_rok", T [1]);

        SqlOpenQuery ();
        TId = ReadSelect();

        SaveField ("rok", TId [0]);
      }

      if (IsEmpty (T [2])) {
        SqlSetCommand (" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ");
        SqlAddParameter ("_d_od", T [0]);
        SqlAddParameterT<long> ("_mc", T [2]);

        SqlOpenQuery ();
        TId1 = ReadSelect();

        SaveField ("mc", TId1 [0]);
      }
    }
  }
}
