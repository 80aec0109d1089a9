/*
 * Copies the first id_kontr_perso value into f_id_kontr_perso when it is non-empty.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
  public class MR07_id_kontr_perso:AlgorBase
  {
    public void A03()
    {
      TT2=ReadField("id_kontr_perso");
      if(!IsEmpty(TT2[0])){
        SaveField("f_id_kontr_perso",TT2[0]);
      };
    }
  }
}
