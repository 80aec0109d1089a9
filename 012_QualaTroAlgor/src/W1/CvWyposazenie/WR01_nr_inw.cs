/*
 * Warns when the entered inventory number repeats within its register, then copies nazwa,
 * id_wp_jmiar and okres_uzytk from a wp_sliw row with that number.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.W1.CvWyposazenie
{
  public class WR01_nr_inw : AlgorBase
  {
    public void A03()
    {
      TNr = ReadField("id_wp_rejestry", "nr_inw", "id");
      SqlSetCommand(" SELECT count(*) FROM wp_ewidencja WHERE nr_inw=:nri AND id_wp_rejestry=:idr AND id <> :idd ");
      SqlAddParameterT<string>("nri", TNr[1]);
      SqlAddParameterT<long>("idr", TNr[0]);
      // Excluding the record's own id keeps an edited record from matching itself.
      SqlAddParameterT<long>("idd", TNr[2]);
      SqlOpenQuery();
      TCo = ReadSelect();
      if (IsSelect)
      {
        // The warning does not stop the method; the lookup below still runs.
        if (TCo[0] > 0)
          ShowM("Wprowadzony numer inwentarzowy już istnieje!", "Wyposażenie", 0, 2);
      }
      // Pobierz dane o Ś.L.I.W. posiadającym taki sam numer inwentarzowy
      SqlSetCommand(" SELECT nazwa, id_wp_jmiar, okres_uzytk FROM wp_sliw WHERE nr_inw=:nrinw LIMIT 1 ");
      SqlAddParameter("nrinw", TNr[1]);
      SqlOpenQuery();
      TDa = ReadSelect();
      if (IsSelect)
        SaveField("nazwa", TDa[0], "id_wp_jmiar", TDa[1], "okres_uzytk", TDa[2]);
    }
  }
}
