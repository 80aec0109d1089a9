/*
 * Passes four fields of the record to the database function kraty.ilosc and overwrites ilosc with
 * the first column it returns.
 */
namespace QualaTro.Algor.M1.LanraVan
{ //alg
  //1.0.2016.10.21 - Przeliczenie ilości kratek na opakowania
  //1.0.2015.02.25 - Tworzenie algorytmu
  public class PRR02D_ilosc_szt : AlgorBase
  {
    public void A03()
    {
      T = (object[])ReadField("ilosc_szt", "dlugosc", "id_mg_slin", "ilosc");

      SqlSetCommand(" SELECT kraty.ilosc(:_ilosc_szt::numeric,:_dlugosc::numeric, :_id_mg_slin::bigint,:_ilosc::numeric)");
      // T[0] to T[3] follow the field order given to ReadField above.
      SqlAddParameterT<decimal>("_ilosc_szt", T[0]);
      SqlAddParameterT<decimal>("_dlugosc", T[1]);
      SqlAddParameterT<long>("_id_mg_slin", T[2]);
      SqlAddParameterT<decimal>("_ilosc", T[3]);
      SqlOpenQuery();

      SL = (object[])ReadSelect();
      SaveField("ilosc", SL[0]);     
    }
  }
}
