/*
 * Reloads id_mg_spzap and two bank fields from mg_rejestry when id_mg_rejestry changes between A01
 * and A03, then runs PRO00SFAK_id_mg_spzap.
 */
namespace QualaTro.Algor.M1.TorneVex;

using QualaTro.Algor;

#pragma warning disable RS0016, CA1822

public class PRO00SFAK_id_mg_rejestry : AlgorBase
{
   public void A01()
   {
      TT1 = ReadField("id_mg_rejestry");
   }

   public void A03()
   {
      TT2 = ReadField("id_mg_rejestry");
      // TT1 comes from A01, so A01 must run before A03; an unchanged id skips the query.
      if (!Equals(TT1[0], TT2[0]))
      {
         SqlSetCommand(" SELECT id_mg_spzap,id_sl_bank,id_sl_bank_w FROM mg_rejestry WHERE id = :_id ");
         SqlAddParameterT<long>("_id", TT2[0]);
         _ = SqlOpenQuery();
         R = ReadSelect();
         if (!IsSelect) R = Tabl(new object[3]);
         SaveField("id_mg_spzap", R[0], "id_sl_bank", R[1], "id_sl_bank_w", R[2]);
         RunAlgor("PRO00SFAK_id_mg_spzap", 3);
      }
   }
}
