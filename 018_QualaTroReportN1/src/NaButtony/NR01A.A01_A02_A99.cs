using QualaTro.Algor;

namespace QualaTro.Report.N1.NaButtony
{
  public partial class NR01A : ReportBase
	{


      public void A01()
      {
         
				// Adds the record's quantity, which the row A02 prints under the quantity column.
				suma = suma + t[4];
				this.DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5]);
      }

      public void A02()
      {
        this.DruP("p02", "", "", "Razem", "", suma, "");          
      }




    public void A99()
    {
      x = 1;
    }
  }
}
