/*
 * Works out a sales line's converted quantity and, for operation "2", a unit-specific price. A03
 * reads six fields of the current row into TGrid and clears the go flag if a key value is missing.
 * Otherwise it loads the chosen conversion row and divides the quantity by its factor. For
 * operation "2" it then checks whether the sale's contractor allows conversions before reading the
 * newest price for that unit from the sale's price list. Results are written back through
 * SaveField.
 */
using System;
namespace QualaTro.Algor.M1.CvSprzedaz
{
  public class SR01POZ_id_mg_przeliczniki : AlgorBase
  {
    public void A03()
    {
      // Indexes of TGrid follow this array order: 0 velsavik, 1 kpr, 2 operation, 3 conversion, 4
      // quantity, 5 slin.
      this.TGrid = (object[]) this.ReadField(new string[6]
      {
        "id_mg_velsavik",
        "id_mg_kpr",
        "opera",
        "id_mg_przeliczniki",
        "ilosc",
        "id_mg_slin"
      });
      this.go = true;
      if (this.IsEmpty(this.TGrid[0]))
        this.go = false;
      if (this.IsEmpty(this.TGrid[1]))
        this.go = false;
      if (this.IsEmpty(this.TGrid[2]))
        this.go = false;
      // With no conversion chosen, ilosc_przel takes the plain quantity and later steps are
      // skipped; the count of conversions for the item goes into TIP.
      if (this.IsEmpty(this.TGrid[3]))
      {
        this.SaveField("ilosc_przel", this.TGrid[4]);
        this.go = false;
        this.SqlSetCommand(" SELECT count(*) FROM mg_przeliczniki WHERE id_mg_slin = :id_s ", 0);
        this.SqlAddParameterT<long>("id_s", this.TGrid[5]);
        this.SqlOpenQuery(0, (string) null);
        this.TIP = (object[]) this.ReadSelect(0);
      }
      if (this.go)
      {
        this.SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
        this.SqlAddParameterT<long>("id_p", this.TGrid[3]);
        this.SqlOpenQuery(0, (string) null);
        this.TJmP = (object[]) this.ReadSelect(0);
        // A missing conversion row becomes zeros, so the later price query matches prices with no
        // unit, since both sides are coalesced to 0.
        if (!this.IsSelect)
          this.TJmP = this.Tabl(new object[2] { (object) 0, (object) 0 });
        else if (this.TJmP[1] != 0)
        {
          // For example, quantity 10 with factor 3 gives 3.3333; a zero factor skips this and
          // leaves ilosc_przel unchanged.
          this.il_prz = this.Round(this.TGrid[4] / this.TJmP[1], 4);
          this.SaveField("ilosc_przel", this.il_prz);
        }
        if (this.TGrid[2] == "2")
        {
          this.s1 = "\r\n            \t\t\t\tSELECT sprz.id_mg_cennik, sprz.d_sprzedazy, sprz.id_kontr_perso\r\n            \t\t\t\tFROM mg_velsavik velsavik\r\n            \t\t\t\tJOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id AND velsavik.id = :idd\r\n            \t\t\t";
          this.SqlSetCommand(this.s1);
          this.SqlAddParameter("idd", this.TGrid[0]);
          this.SqlOpenQuery(0, (string) null);
          this.TIdCennik = (object[]) this.ReadSelect(0);
          if (!this.IsEmpty(this.TIdCennik[0]))
          {
            this.s1 = "\r\n            \t\t\t\tSELECT coalesce(jmiar_przel,false) as przelicznik\r\n            \t\t\t\tFROM kontr k\r\n            \t\t\t\tLEFT JOIN kontr_perso kp ON kp.id_kontr = k.id\r\n            \t\t\t\tWHERE kp.id = :id_kp\r\n            \t\t\t  ";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("id_kp", this.TIdCennik[2]);
            this.SqlOpenQuery(0, (string) null);
            this.TIsPrzel = (object[]) this.ReadSelect(0);
            // Contractors without conversions get both fields cleared and a message, and the price
            // lookup is skipped.
            if (!this.TIsPrzel[0])
            {
              this.SaveField(new object[4]
              {
                (object) "id_mg_przeliczniki",
                (object) DBNull.Value,
                (object) "ilosc_przel",
                (object) DBNull.Value
              });
              this.ShowM("Przy tym kontrahencie nie występują przeliczniki jednostek miar!", "Sprzedaż", 0);
              return;
            }
            this.SqlSetCommand(" SELECT id_mg_slin FROM v_kpr WHERE id = :id_kpr ", 0);
            this.SqlAddParameter("id_kpr", this.TGrid[1]);
            this.SqlOpenQuery(0, (string) null);
            object[] e = this.ReadSelect(0);
            // Takes the newest price whose d_od is not after the sale date, for the same item,
            // price list and unit.
            this.s1 = "\r\n            \t\t\t\tSELECT coalesce(cena,0)\r\n            \t\t\t\tFROM mg_ceny a\r\n            \t\t\t\tJOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin\r\n            \t\t\t\tAND  d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)\r\n            \t\t\t\tORDER BY d_od DESC\r\n            \t\t\t\tLIMIT 1\r\n            \t\t\t  ";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("slin", e[0]);
            this.SqlAddParameterT<DateTime>("data", this.TIdCennik[1]);
            this.SqlAddParameter("id_c", this.TIdCennik[0]);
            this.SqlAddParameterT<long>("jmp", this.TJmP[0]);
            this.SqlOpenQuery(0, (string) null);
            this.TCena = (object[]) this.ReadSelect(0);
            if (this.IsSelect)
            {
              // Only a positive price replaces cena1, so a zero or null price keeps the current
              // one.
              if (this.TCena[0] > 0)
                this.SaveField("cena1", this.TCena[0]);
            }
          }
        }
      }
    }
  }
}
