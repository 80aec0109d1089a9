/*
 * Sets the shared x field and chooses a report routine from arodz, which defaults to "N" when
 * empty.
 */
namespace QualaTro.Algor.Koszty.Cynorio
{
  public partial class WYNF1VIN : ReportBase
  {
    public void A92()
    {
      this.x = (object) 1;
    }

    public void A00()
    {
      this.arodz = this.IsEmpty(this.arodz) ? (object) "N" : this.arodz;
      if (this.arodz == "N")
      {
        this.raport = (object) "WYNF1VIN";
        this.A11();
      }
      // Code "M" leads to A10 instead; any other code stops here.
      if (!(this.arodz == "M"))
        return;
      this.raport = (object) "WYNF1VIN";
      this.A10();
    }

    public void A01()
    {
      this.x = (object) 1;
    }

    public void A02()
    {
      this.x = (object) 2;
    }
  }
}
