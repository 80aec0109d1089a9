/*
 * Cancels an earlier settlement for the current warehouse record once the user confirms. It reads
 * the record's own id and its linked id, finds the id that the linked row points to, deletes both
 * rows and clears the link on the current record.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
using QualaTro.Algor;

  public class MR01ROZLAN : AlgorBase
  {
    public void A00()
    {
      this.il = this.RecCount();
      // With no records, nothing is asked or changed.
      if (this.il > 0)
      {
        this.k = this.ShowM("Czy anulować poprzednie rozliczenie??", "Magazyn", 4, 1);
        // Only a return value of 6 from ShowM goes on to cancel the settlement.
        if (this.k == 6)
        {
          this.TId = (object[])this.ReadField2("id", "id_mg_velsavik_mm");
            // A linked id above zero means a settlement exists; otherwise the user is told there
            // was none.
            if (this.TId[1] > 0)
            {
              this.SqlSetCommand(" SELECT id_mg_velsavik_mm FROM mg_velsavik WHERE id =:idmm1 ", 0);
              this.SqlAddParameterT<long>("idmm1", this.TId[1]);
              this.SqlOpenQuery(0);
              dynamic[] idDokRoz = this.ReadSelect(0);
              // The two deletes and the link reset are sent as one command, so the current record
              // is not left pointing at a deleted row.
              this.SqlSetCommand(" DELETE FROM mg_velsavik WHERE id=:id1 OR id=:id2; UPDATE mg_velsavik SET id_mg_velsavik_mm = null WHERE id =:id3; ", 0);
              this.SqlAddParameterT<long>("id1", idDokRoz[0]);
              this.SqlAddParameterT<long>("id2", this.TId[1]);
              this.SqlAddParameterT<long>("id3", this.TId[0]);
              this.SqlOpenDml();
              // Refreshes the grid so it no longer shows the deleted rows.
              this.GridRefresh("MR01");
              this.ShowM("Rozliczenie zostało anulowane", "Magazyn", 0, 0);
            }
            else
            {
              this.ShowM("Do tego dokumentu nie było rozliczenia!", "Magazyn", 0, 0);
            }
        }
      }
    }
  }
}
