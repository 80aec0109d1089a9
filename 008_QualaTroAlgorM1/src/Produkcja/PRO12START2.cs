/*
 * Reads the worker, machine, project, order and quantity fields; when worker and machine are set
 * and order and quantity are empty, it calls produkcja.czas_maszyny in mode 'B', then shows the
 * returned message or refreshes the grids.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
  public class PRO12START2 : AlgorBase
  {
    public void A00()
    {
      this.TGr = ReadField(new string[] { "pracownik", "maszyna", "projekt", "zamowienie", "ilosc" });


      if (!IsEmpty(this.TGr[0]) && !IsEmpty(this.TGr[1]) && IsEmpty(this.TGr[3]) && IsEmpty(this.TGr[4]))
      {


        // Only the worker and machine ids are bound; the other arguments go as typed nulls.
        SqlSetCommand ("SELECT produkcja.czas_maszyny(:_id_pracownik::bigint, :_id_maszyna::bigint, null::bigint, null::bigint, null::integer, null::text, 'B'::text )", 0);
        SqlAddParameterT<long>("_id_pracownik", this.TGr[0]);
        SqlAddParameterT<long>("_id_maszyna", this.TGr[1]);

         SqlOpenQuery(0);
        KOM = ReadSelect(0);




        // An empty first column counts as success, the only case that refreshes the grids.
        if (this.KOM[0] != "")
        {
          ShowM("", "Komunikat", 0, 2);
          ShowM(this.KOM[0], "Komunikat", 0, 2);
        }
        else
        {
          GridRefresh("PRO12");
          GridRefresh("PRO12P");
          GridRefreshMyForm("PRO10");

        }
      }
      else
      {
        ShowM("Dla serwisu maszyny mają być wypełnione tylko kody dla: \npracownika\n i\n maszyny!", "Panel", 0, 2);
      }
    }
  }
}
