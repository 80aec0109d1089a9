/*
 * Reads the FR01_TRANS view, derives one flag from its first value, then passes it to three
 * HideColumn calls and SaveView.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Finanse
{
  public class BFR01TR : AlgorBase
  {
    public void A00()
    {
      this.T = (object[]) this.ReadView("FR01_TRANS");
      // The flag is true only when the first value is present and false.
      if (IsEmpty(this.T[0]))
        this.x1 = false;
      else
        this.x1 = this.T[0] ? false : true;
      HideColumn("nr_dowodu00", this.x1);
      HideColumn("d_dowodu00", this.x1);
      HideColumn("term_p00", this.x1);
      SaveView(":FR01_TRANS", this.x1);
    }
  }
}
