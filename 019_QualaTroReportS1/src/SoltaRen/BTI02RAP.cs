/*
 * Loads the data for a stocktaking-sheet report from the ids in base.st, running four queries one
 * after another on query slot 0. The company header goes into TFirma. The commission data of the
 * first selected sheet goes into TGr, and that sheet's header goes into Dane. The line items of
 * every selected sheet are queried last.
 */
namespace QualaTro.Report.S1.SoltaRen
{
  using QualaTro.Algor;
  using System.Dynamic;

  public partial class BTI02RAP : ReportBase
  {
    public dynamic lpa0;
    public dynamic lpa1;
    public dynamic lps0;
    public dynamic lps1;

    /// <summary>
    /// base.st is pasted into each "in (...)" clause, so it must hold at least one id in a form SQL
    /// accepts there.
    /// </summary>
    public void A90()
    {
      base.SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ", 0);
      base.SqlOpenQuery(0, null);
      // Each result is read into its field before the next command is set on the same slot.
      base.TFirma = (object[]) base.ReadSelect(0);
      base.s1 = "\r\n            \t\tSELECT to_char(grp.d_inwentaryzacji, 'dd.MM.yyyy r.') as d_inw,\r\n                   \t\t  to_char(grp.d_poczatek,'dd.MM.yyyy r.') as d_spisu_od,\r\n            \t\t\t  to_char(grp.d_koniec,'dd.MM.yyyy r.') as d_spisu_do,\r\n            \t\t\t  grp.przewodniczacy,\r\n            \t\t\t  grp.czlonek1,\r\n            \t\t\t  grp.czlonek2,\r\n            \t\t\t  grp.czlonek3,\r\n            \t\t\t  grp.os_materialna,\r\n                          grp.rodzaj,\r\n                          grp.sposob,\r\n                          grp.osoba_obecna1,\r\n                          grp.osoba_obecna2,\r\n                          grp.opis_numeru_ark,\r\n                          grp.id_st_osoba     \r\n            \t\tFROM st_grupa grp \r\n                    where <WHERE>\r\n            \t";
      // The "first" sheet is picked by ordering on group, sheet number and id with limit 1; its
      // group supplies the commission members and dates.
      base.s4 = Replace(base.s1, "<WHERE>", " grp.id=(select id_st_grupa from st_arkusz where id in  (" + base.st + ") order by  id_st_grupa,nr_arkusza,id limit 1)");
      SqlSetCommand(base.s4);
      base.SqlOpenQuery(0, null);
      base.TGr = (object[]) base.ReadSelect(0);
      base.s2 = "\r\n            select\r\n            \t\tcoalesce(nr_zrodlowy::text,a.nr_arkusza::text||coalesce(g.opis_numeru_ark,'')),\r\n            \t\tto_char(a.d_inwentaryzacji,'dd.mm.yyyy'::text),\r\n            \t           \t\t\r\n             \t\t'MIEJSCE UŻYTKOWANIA: '||m.kods||' '||m.opis::varchar,\r\n                    'OSOBA ODPOWIEDZIALNA: '||o.kods||' '||o.opis::varchar,\r\n            \t\t coalesce('GRUPA KŚT '||g.st_kst,'RODZAJ ST '||g.st_grupa),\r\n                    'DZIAŁ: '||d.kods||' '||d.opis::varchar,\r\n                    o.opis,\r\n                    coalesce(nr_zrodlowy::text,a.nr_arkusza::text)\r\n            \t\tfrom v_st_arkusz a\r\n            \t\tleft join st_dzial d on d.id=a.id_st_dzial\r\n            \t\tleft join st_osoba o on o.id=a.id_st_osoba\r\n            \t\tleft join st_miejsce m on m.id=a.id_st_miejsce\r\n            \t\tleft join st_grupa g on g.id=a.id_st_grupa\r\n            \t\twhere <WHERE>\r\n            ";
      // Uses the same ordering as the group query, so the header row describes the same sheet
      // whose group filled TGr.
      base.s4 = Replace(base.s2, "<WHERE>", " a.id=(select id from st_arkusz where id in  (" + base.st + ") order by  id_st_grupa,nr_arkusza,id limit 1)");
      SqlSetCommand(base.s4);
      base.SqlOpenQuery(0, null);
      base.Dane = (object[]) base.ReadSelect(0);
      base.s3 = "\r\n            select\r\n            \t\td.lporz,\r\n            \t\td.nrinw,\r\n            \t\td.nazwa,\r\n            \t\tdz.kods,\r\n            \t\tr.kods,\r\n            \t\tk.kods,\r\n                    lpad(a.id::text,20,'0')||(1000000+d.lporz)::text as sort,\r\n                    a.id,\r\n                    a.id_st_grupa,\r\n                    d.uwagi\r\n            \t\tfrom st_arkusz_poz d\r\n            \t\tleft join v_st_arkusz a on a.id=d.id_st_arkusz\r\n            \t\tleft join st_stewi s on s.id=d.id_st_stewi\r\n            \t\tleft join st_rodzs r on r.id=s.id_st_rodzs\r\n            \t\tleft join st_kst k on k.id=s.id_st_kst\r\n            \t\tleft join st_dzial dz on dz.id=a.id_st_dzial \r\n                    where <WHERE>\r\n                    order by id_st_grupa,nr_arkusza,a.id,d.lporz\r\n            \t\t\r\n            ";
      base.s3 = Replace(base.s3, "<WHERE>", "a.id in (" + base.st + ")");
      SqlSetCommand(base.s3);
      // Unlike the earlier queries, its rows are not read within this method.
      base.SqlOpenQuery(0, null);
    }
  }
}
