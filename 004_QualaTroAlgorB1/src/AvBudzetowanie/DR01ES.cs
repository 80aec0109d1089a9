/*
 * Reads four fields from the master record, passes them to the database function budzet.zgk_stawka
 * as casted parameters, and saves the first returned value into the field "stawka".
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
  public class DR01ES : AlgorBase
  {
    public void A09()
    {
      T = ReadFieldMaster("zlepr", "id_ka_perso", "rok_kal", "mc_kal");
      SqlSetCommand("select budzet.zgk_stawka(:_zlepr::text,:_id_ka_perso::text,:_r::smallint,:_m::smallint)");
      SqlAddParameter("_r", T[2]);
      SqlAddParameter("_m", T[3]);
      SqlAddParameter("_zlepr", T[0]);
      SqlAddParameter("_id_ka_perso", T[1]);

      // The same number 14 must be passed to SqlOpenQuery and ReadSelect so that the result is
      // read from the query just opened.
      SqlOpenQuery(14);
      var s = ReadSelect(14);
      SaveField("stawka", s[0]);
    }
  }


}
