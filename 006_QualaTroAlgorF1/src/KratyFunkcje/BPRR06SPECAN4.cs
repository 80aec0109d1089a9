/*
 * Collects the spec package ids of the pallet shipment chosen in the panel and, if any exist,
 * passes them to kraty.palety_ocynkownia twice, first with 'delete' and then with 'waga' for the
 * master shipment, before refreshing the grids.
 */
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
  public class BPRR06SPECAN4 : AlgorBase
  {
    public void A00()
    {

      /* Wyślij do */
      T = ReadFieldPanel(new string[] { "PRR06SPECADN", "id_kr_wysylki_palety" });
      // The master id is used below as the shipment id.
      T1 = ReadFieldMaster(new string[] { "id" });

      /* Wyliczenie st = paczki spec. */
      SqlSetCommand(@" SELECT comma_concat(id::text) FROM kraty.wysylki_palety_spec WHERE id_kr_wysylki_palety=:_id_wysylki_palety");
      SqlAddParameterT<long>("_id_wysylki_palety", T[0]);
      SqlOpenQuery(0);
      T2 = ReadSelect(0);
      st = this.ToString(T2[0]);

      // With no packages, both database calls and grid refreshes are skipped.
      if (!this.IsEmpty(st))
      {
        /* Przeniesienie paczki do OOM */

        SqlSetCommand("SELECT kraty.palety_ocynkownia('delete'::text,null::bigint,null::bigint, :id_kr_paczki::text, null::integer)");
        SqlAddParameter("id_kr_paczki", st);
        SqlOpenDml();

        // limit 1 passes only one kr_wysylki_kontr id, even if the shipment has several.
        SqlSetCommand("SELECT kraty.palety_ocynkownia('waga'::text,(select id from kraty.kr_wysylki_kontr where id_kr_wysylki=:id_kr_wysylki::bigint limit 1)::bigint,:id_kr_wysylki::bigint, :id_kr_paczki::text, null::integer)");
        SqlAddParameter("id_kr_wysylki", T1[0]);
        SqlAddParameter("id_kr_paczki", st);
        SqlOpenDml();

        //-- Obsługa podlisty TOP
        if (!this.IsEmpty(GetToolStripValue("PRR06SPECAN", "PRR06SPECAN_find")))
          RunAlgor("PRR06SPECAN_find", 5);
        else
        GridRefresh("PRR06SPECAN");
        //-- Koniec obsługi podlisty TOP


        GridRefresh("PRR06SPECADN");
      }

      /* Fokus na formę */
      PanelFocus("PRR06SPECA");

      /* Odśwież listę */
      RunAlgor("PRR06SPECAN", 40);
    }
  }
}
