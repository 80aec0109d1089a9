/*
 * Reads the id_mg_sprzedaz field and, when non-empty, passes it to a database function, then
 * refreshes the PKPREJ2FAKT grid.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.ZallelorFunkcje {
   public class PKPREJ2FAKTU : AlgorBase {
      public void A00() {
         this.T = (System.Object[])ReadField("id_mg_sprzedaz");
         // Only the first element is checked; if it is empty, no query runs and the grid is not
         // refreshed.
         if (!IsEmpty(this.T[0])) {
            SqlSetCommand("SELECT zallelor_karty_drogowe_faktura_kas(:id_mg_sprzedaz)");
            this.SqlAddParameter("id_mg_sprzedaz", this.T[0]);
            this.SqlOpenQuery();
            this.GridRefresh("PKPREJ2FAKT");
         }
      }
   }
}
