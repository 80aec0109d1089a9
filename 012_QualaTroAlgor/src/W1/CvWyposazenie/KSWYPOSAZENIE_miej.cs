/*
 * Reads register, person and place filters from toolbar fields, builds a WHERE clause over
 * wp_ewidencja and loads the matching rows into the grid, sorted by nr_inw. The person and place
 * filters match by case-insensitive regex against a name or description.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.W1.CvWyposazenie
{
  public class KSWYPOSAZENIE_miej : AlgorBase
  {
    public void A05()
    {
      this.rejestr = GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_id_wp_rejestry");
      this.osoba = GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_uzyt");
      this.miejsce = GetToolStripValue("KSWYPOSAZENIE", "KSWYPOSAZENIE_miej");
      // Doubling single quotes keeps the register value inside its SQL string literal.
      this.wh = " id_wp_rejestry = '" + this.rejestr.ToString().Replace("'", "''") + "'";
      // With both filters, the two wp_dokumenty id sets are unioned, so a row matching either
      // person or place is kept. With neither filter, only the register condition remains.
      if (this.osoba.Length > 0)
        if (this.miejsce.Length > 0)
          this.wh = this.wh + " AND id IN ( SELECT id_wp_ewidencja FROM wp_dokumenty d JOIN wp_osoby o ON d.id_wp_osoby = o.id WHERE o.osoba ~* '" + this.osoba.Replace("'", "''") + "' or o.opis ~* '" + this.osoba.Replace("'", "''") + "' UNION select id_wp_ewidencja from wp_dokumenty d join wp_miejsca m on d.id_wp_miejsca = m.id where m.miejsce ~* '" + this.miejsce.Replace("'", "''") + "' or m.opis ~* '" + this.miejsce.Replace("'", "''") + "') ";
        else
          this.wh = this.wh + " AND id IN (SELECT id_wp_ewidencja FROM wp_dokumenty d JOIN wp_osoby o ON d.id_wp_osoby = o.id WHERE o.osoba ~* '" + this.osoba.Replace("'", "''") + "' or o.opis ~* '" + this.osoba.Replace("'", "''") + "') ";
      else
        if (this.miejsce.Length > 0)
          this.wh = this.wh + " AND id IN (select id_wp_ewidencja from wp_dokumenty d join wp_miejsca m on d.id_wp_miejsca = m.id where m.miejsce ~* '" + this.miejsce.Replace("'", "''") + "' or m.opis ~* '" + this.miejsce.Replace("'", "''") + "') ";
        else
          this.wh = " id_wp_rejestry = '" + this.rejestr.ToString().Replace("'", "''") + "'";
      // f_icolor keeps icolor 12. Otherwise it is 11 when ilosc equals ilosc_zlikw, and 3 when
      // ilosc equals ilosc_wydana plus ilosc_zlikw. For example, 5 = 2 + 3 gives 3.
      this.pola = "ksiegi,rok,mc,rok_kal,mc_kal,id,id_wp_rejestry,nr_inw,nazwa,id_wp_jmiar,ilosc,ilosc_wydana,ilosc_zlikw,stan,data,data_zmiany,opis,cena,id_sl_vat,cena_brutto,cena_obecna,cena_brutto_obecna,id_ks_faz,kod_kreskowy,nr_seryjny,okres_uzytk,icolor,osoba_add,osoba_update,time_add,time_update, case when coalesce(icolor,0)<>12 then (case when ilosc=ilosc_zlikw then 11 when ilosc=(ilosc_wydana+ilosc_zlikw) then 3 else null end ) else icolor end as f_icolor ";
      GridSelect(this.pola, "wp_ewidencja", this.wh, "", "", "", "nr_inw");
    }
  }
}
