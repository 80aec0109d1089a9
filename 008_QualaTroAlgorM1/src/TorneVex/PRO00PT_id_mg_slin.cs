using QualaTro.Algor;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.TorneVex
{
public class PRO00PT_id_mg_slin : AlgorBase
{
  public void A01()
  {
    this.TT1 = this.ReadField("id_mg_slin");
  }

  public void A03()
  {
    this.TT2 = this.ReadField("id_mg_slin");
    if (!Equals(this.TT1[0], this.TT2[0]))
    {
      this.TGr = this.ReadField2("id_mg_slin");
      this.TG = this.ReadField("cena");
      if (this.TGr[0] > 0)
      {
        this.s1 = " SELECT \tnazwa,\r\n            \t\t\t\t\tid_mg_jmiar,\r\n            \t\t\t\t\tid_sl_vat,\r\n            \t\t\t\t\tcoalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0)\r\n            \t\t\tFROM mg_slin\r\n            \t\t\tWHERE id = :idd\r\n            \t\t\t";
        this.SqlSetCommand(this.s1);
        this.SqlAddParameter("idd", this.TGr[0]);
        this.SqlOpenQuery(0, (string) null);
        this.TNaz = this.ReadSelect(0);
        this.SaveField("nazwa", this.TNaz[0], "id_mg_jmiar", this.TNaz[1], "cena", this.TNaz[3]);
        this.T = this.ReadFieldMaster("id");
        this.SqlSetCommand(" SELECT id_ks_waluta,(select id from sl_vat where st_vat='0E') FROM produkcja.projekt_oferty WHERE id=:_id", 0);
        this.SqlAddParameterT<long>("_id", this.T[0]);
        this.SqlOpenQuery(0, (string) null);
        this.S = this.ReadSelect(0);
        if (!this.IsEmpty(this.S[0]))
          this.sv = this.S[1];
        else
          this.sv = this.TNaz[2];
        this.SaveField("id_sl_vat", this.sv);
      }
    }
  }
}
}
