/*
 * A10 recalculates pallet weights by running three statements in order. It first stores the summed
 * masa in kr_wysylki_palety.waga, then runs palety_ocynkownia for the shipment, then
 * palety_ciezar. A01 refreshes the grid.
 */
using System.Security;

namespace QualaTro.Algor.M1.CalleMex
{
  public class PRR06SPECPALN : AlgorBase
  {
    public void A01()
    {
      base.GridRefresh("PRR06SPECPALN");
    }  
    public void A10()
    {
      base.T = (object[])base.ReadField(new string[] { "id" });
      
      //Waga palet na Siatce Paletowej (UpdateSiatka)
      base.SqlSetCommand(" UPDATE kraty.kr_wysylki_palety SET waga=(select sum(masa) from kraty.palety(:_id::bigint) x (paleta character varying, ilosc bigint, masa numeric)) WHERE id=:_id", 0);
      this.SqlAddParameter("_id", base.T[0]);
      base.SqlOpenDml();

      // The shipment id is read from panel PRR06, not from this row.
      base.T1 = (object[])base.ReadFieldPanel(new string[] { "PRR06", "id" });

      //Odśwież palety 
      base.SqlSetCommand(" SELECT kraty.palety_ocynkownia('waga_zmiana_palet'::text,(select id from kraty.kr_wysylki_kontr where id_kr_wysylki=:id_kr_wysylki::bigint limit 1)::bigint,:id_kr_wysylki::bigint, ''::text, null::integer)", 0);

      this.SqlAddParameter("id_kr_wysylki", base.T1[0]);
      base.SqlOpenDml();

      //Cciezar lacznie
      base.SqlSetCommand(" SELECT kraty.palety_ciezar(:_id::bigint) ", 0);
      this.SqlAddParameter("_id", base.T[0]);
      base.SqlOpenDml();
      
    }

  }
}
