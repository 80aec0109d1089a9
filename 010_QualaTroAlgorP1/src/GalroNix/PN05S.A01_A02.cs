namespace QualaTro.Algor.P1.GalroNix
{
  public partial class PN05S : AlgorBase
  {

    public void A01()
    {
      // pozyskiwanie dostępu do uchwytów informacji (służy do tego celu funkcja ReadFieldMaster)
      LISTA = ReadFieldMaster(new string[] { "storno", "id" });

      // zmiana cech kolumn
      if (LISTA[0] == false)
      {
        HideColumn("id_pl_bpeditb", true);
        EnableColumn("id_ka_umowa", true);
      }
      else
      {
        HideColumn("id_pl_bpeditb", false);
        EnableColumn("id_ka_umowa", false);
      }

      // odświeżenie formularza
      GridRefresh("PN05S");

      // A03 runs only after the column changes and grid refresh, so it always sees the updated
      // layout.
      A03();
    }

    public void A02()
    {
      // LISTA[1] is set only in A01; calling A02 first leaves LISTA unfilled.
      GridRefresh("PN05", LISTA[1]);
    }
  }
}
