/*
 * Loads the data a report needs into fields: the company header row from iksys.v_firma1, an output
 * path, and one balance record with its contractor's name and address. Each query is set, opened
 * on slot 0 and read into an object array before the next one starts.
 */
using QualaTro.Algor;
using QualaTro.Report.F1.LorneTo;

namespace QualaTro.Report.F1.LorneTo
{
  public partial class BFR06DRU : ReportBase
  {
    public void A90()
    {
      this.SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop FROM iksys.v_firma1 ", 0);
      this.SqlOpenQuery(0, (string) null);
      this.TFirma = (object[]) this.ReadSelect(0);
      this.SqlSetCommand(" SELECT path FROM ik_path where lp='5' ", 0);
      this.SqlOpenQuery(0, (string) null);
      this.TPath = (object[]) this.ReadSelect(0);
      // The path just read from ik_path is overwritten with GetPath(0), and GetPath("pathEports")
      // is used only when that result is empty.
      this.TPath[0] = this.GetPath(0);
      if (this.IsEmpty(this.TPath[0]))
        this.TPath[0] = this.GetPath("pathEports");
      // The :FR06.id placeholder selects one ks_salda row. The left joins keep that row even when
      // it has no matching contractor, leaving the name fields null. miejsce falls back to poczta,
      // and the date comes back as dd.mm.yyyy text.
      this.s1 = (object) "\r\n            \tselect\r\n            \t\tkontr.nazwa1 as nazwa1,\r\n            \t\tkontr.nazwa2 as nazwa2,\r\n            \t\tnazwa3 as nazwa3,\r\n            \t\tkod as kod,\r\n            \t\tcoalesce(miejsce,poczta) as miejsce,\r\n            \t\tulica,\r\n            \t\tkontr.nr_kontr,\r\n            \t\ts.numer,\r\n            \t\ts.id,\r\n            \t\ts.opis_alg,\r\n            \t\tto_char(s.data,'dd.mm.yyyy'::text)\r\n            \tfrom ks_salda s\r\n            \tleft join kontr_perso kont on s.id_kontr_perso=kont.id\r\n            \tleft join kontr kontr on kont.id_kontr=kontr.id\r\n            \twhere s.id=:FR06.id\r\n            \t";
      this.SqlSetCommand(this.s1);
      this.SqlOpenQuery(0, (string) null);
      this.Kont = (object[]) this.ReadSelect(0);
    }
  }
}
