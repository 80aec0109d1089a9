/*
 * Draws the shipment weight on the PRR06SPECAN panel and runs steps of algorithm PRR06KSPECP. A00
 * names the panel and runs step 60. A01 clears the find field, draws the weight, refreshes the
 * grid and then calls A34. A34 loads id_kr_zlec into T34 just before running step 61.
 */
using System.Security;

namespace QualaTro.Algor.M1.CalleMex
{
  public class PRR06SPECAN : AlgorBase
  {
    //Ustawienie nazwy panelu aplikacji (panelu algorytmu)
    public void A00()  
    {
      base.panel_paint = "PRR06SPECAN"; //nazwa formy

      base.RunAlgor("PRR06KSPECP", 60);
  }
    //Przycisk
    public void A01()
    {
      base.SetToolStripValue("PRR06SPECAN_find", "");

      A40();
      base.GridRefresh("PRR06SPECAN");  
      A34();
    }

    public void A02() 
    {
      base.GridRefresh("PRR06CD");      
    }
    public void A03() 
    {
      A34();
    }

    public void A34()
    {
      base.T34 = (object[])base.ReadFieldPanel(new string[] { "PRR06SPECAN", "id_kr_zlec" });
      base.RunAlgor("PRR06KSPECP", 61);
      base.RefreshPictureBox("PRR06SPECAN");
    }

    public void A40()
    {
      base.font = base.Tabl(new object[] { "Verdana", 10, 0 });
      base.color = "0;0;0";
      this.DrawString("Waga wysyłki:", "font", base.color, 970, 15);  
      // Three sections: positive, negative, and zero, which shows 0.00.
      base.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

      base.T = (object[])base.ReadFieldMaster(new string[] { "id" });
      // Coalesce turns a null weight into 0.
      base.SqlSetCommand(" SELECT coalesce(waga,0) FROM kraty.kr_wysylki WHERE id = :_id", 0);
      this.SqlAddParameter("_id", base.T[0]);
      base.SqlOpenQuery(0, null);
      object[] t41 = base.ReadSelect(0);
      // The value is drawn only when IsSelect is set; otherwise only the label shows.
      if (base.IsSelect)
      {
        //Wynik zapytania
        base.font = base.Tabl(new object[] { "Verdana", 11, 1 });
        this.DrawString(this.Format(t41[0], base.f), "font", base.color, 1170, 15, 1);       
      }

    }

  }
}
