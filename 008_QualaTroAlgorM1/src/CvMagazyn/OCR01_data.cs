/*
 * Sets data_waznosci to the first value read (from data) plus seven days, computed by a SQL query,
 * when that value is non-empty.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
  public class OCR01_data:AlgorBase
  {
    public void A03()
    {
      T=ReadField("data","data_waznosci");
      if(!IsEmpty(T[0])){
        SqlSetCommand(" SELECT (:_data::date+interval '7' day) ");
        SqlAddParameterT<System.DateTime>("_data",T[0]);
        SqlOpenQuery();
        DW=ReadSelect();
        SaveField("data_waznosci",DW[0]);
      };
    }
  }
}
