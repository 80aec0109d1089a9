/*
 * Passes indek_obcy and id_mg_slin to the database function mg.kosztorys_indek and writes the
 * returned id into id_mg_slin.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
  public class MR02S_indek_obcy : AlgorBase
	{
  	public void A03()
		{
      T = ((object[])(ReadField("indek_obcy", "id_mg_slin")));
      if (!IsEmpty(T[0]))
      {
        SqlSetCommand(@" SELECT mg.kosztorys_indek(:_indek_obcy::text,:_id_mg_slin::bigint) ");
        SqlAddParameterT<long>("_id_mg_slin", T[1]);
        SqlAddParameterT<string>("_indek_obcy", T[0]);
        SqlOpenQuery();
        TS = ((object[])(ReadSelect()));
        // A result of zero or less leaves id_mg_slin as it is, and an id equal to the current one
        // is not saved again.
        if (TS[0] > 0 && !Equals(T[1], TS[0]))
        {
        	SaveField("id_mg_slin", TS[0]);
        }
      }
    }
  }
}
