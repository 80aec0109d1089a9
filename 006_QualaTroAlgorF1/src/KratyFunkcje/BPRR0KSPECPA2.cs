/*
 * Adds the packages chosen in the PRR06KSPECP grid to the master shipment record through the
 * database function kraty.palety_klient. Every package sharing a pallet with a chosen one is
 * collected first. After the insert, the linked grids are refreshed, and whichever of those
 * packages now sit on this shipment's pallets are dropped from the source grid, unless a find
 * filter is active, in which case the find algorithm reruns instead.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
  public class BPRR0KSPECPA2 : AlgorBase
  {
    private dynamic IDPACZKI;

    public void A00()
    {
      this.c = (object) ",";
      this.nameT = (object) this.Tabl();
      this.T = (object) (object[]) this.ReadField("id");
      this.T1 = (object[]) this.ReadFieldMaster("id", "id_kr_wysylki");
      // Uses the grid's selected rows if there are any, otherwise the current row's id.
      this.st = this.GridSelRow();
      if (this.IsEmpty(this.st))
        this.st = this.ToString(this.T[0]);
      if (!this.IsEmpty(this.st))
      {
        // Builds a comma list of the chosen packages plus every package on any pallet holding one
        // of them; with 5 and 7 chosen and 9 palleted with 5, this yields 5, 7 and 9.
        this.s1 = "\r\n            \t\t\tselect comma_concat(ws.id::text)\r\n            \t\t\tfrom\r\n            \t\t\t(\r\n            \t\t\tselect ws.id_kr_paczki as id\r\n            \t\t\tfrom kraty.kr_wysylki_spec ws\r\n            \t\t\tleft join kraty.kr_wysylki_palety pa on pa.id=ws.id_kr_wysylki_palety\r\n            \t\t\twhere pa.id in (\r\n            \t\t\t\t\tselect distinct p.id\r\n            \t\t\t\t\tfrom kraty.kr_wysylki_spec   s\r\n            \t\t\t\t\tleft join kraty.kr_wysylki_palety p on p.id=s.id_kr_wysylki_palety\r\n            \t\t\t\t\twhere s.id_kr_paczki in (select unnest(string_to_array(:id_kr_paczki::text, ','))::bigint)"
          + "\r\n            \t\t\t\t\t )\r\n            \t\t\tunion\r\n            \r\n            \t\t\tselect id from kraty.kr_paczki where id in (select unnest(string_to_array(:id_kr_paczki::text, ','))::bigint)"
          + "\r\n            \r\n            \t\t\t) ws\r\n            \r\n            \t\t\t";
        this.SqlSetCommand(this.s1);
        this.SqlAddParameter("id_kr_paczki", this.st);
        this.SqlOpenQuery(1);
        // Runs before the insert, so it reads pallet membership as it stood beforehand.
        this.IDPACZKI = (object[]) this.ReadSelect(1);
        this.SqlSetCommand(" SELECT kraty.palety_klient('insert'::text,:id_kr_wysylki_kontr::bigint, :id_kr_paczki::text,null::bigint) ");
        this.SqlAddParameter("id_kr_wysylki_kontr", (object) this.T1[0]);
        this.SqlAddParameter("id_kr_paczki", (object) this.st);
        this.SqlOpenDml();
      }
      this.GridRefresh("PRR06K", (object) this.T1[1]);
      this.GridRefresh("PRR06KCD", (object) this.T1[1]);
      this.GridRefresh("PRR06KSPEC", (object) this.T1[0]);
      this.GridRefresh("PRR06KPOZ");
      if (!this.IsEmpty(this.st))
      {
        // When nothing matches, the coalesce gives '0', so the split below never gets an empty
        // string.
        this.ss = "\r\n            \t\t\tSELECT coalesce(comma_concat(s.id_kr_paczki::text),'0')\r\n            \t\t\tFROM kraty.wysylki_palety_spec s\r\n            \t\t\tLEFT JOIN kraty.kr_wysylki_palety p ON p.id=s.id_kr_wysylki_palety\r\n            \t\t\tWHERE p.id_kr_wysylki_kontr=:id_kr_wysylki_kontr AND s.id_kr_paczki in (select unnest(string_to_array(:id_kr_paczki::text, ','))::bigint)";
        this.SqlSetCommand(this.ss);
        this.SqlAddParameter("id_kr_wysylki_kontr", (object) this.T1[0]);
        // IDPACZKI is only set inside the first guarded block, and this block has the same guard.
        this.SqlAddParameter("id_kr_paczki", this.IDPACZKI[0]);
        this.SqlOpenQuery();
        this.IDY = (object[]) this.ReadSelect();
        this.nameT = this.SplitToTabl(this.IDY[0], this.c);
      }
      // With a find value present, the find algorithm rebuilds the grid, and no rows are deleted
      // one by one.
      if (!this.IsEmpty(this.GetToolStripValue("PRR06KSPECP", "PRR06KSPECP_find")))
        this.RunAlgor("PRR06KSPECP_find", 5);
      else
        this.GridDeleteRek("PRR06KSPECP", this.nameT);
      this.GridRefresh("PRR06KSPECP1");
      this.RefreshCounters("PRR06KSPEC");
      this.PanelFocus("PRR06KSPECP");
    }
  }
}
