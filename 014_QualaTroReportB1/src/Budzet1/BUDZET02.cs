/*
 * Prepares the data for a budget report. It reads the company header row, then builds a turnover
 * detail query over ks_planobroty for the chosen calendar year, month and books. It then builds a
 * summary over budzet.sel_planzsz, grouped by one to five sub-account levels. Both SQL texts have
 * tokens replaced by string substitution before arok, amc and aksiegi are bound. The detail rows
 * are loaded only when b_analwyk is set, while the summary is always opened on slot 0, with kony
 * and hely set as the label and legend for the chosen depth.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
  public partial class BUDZET02 : ReportBase
  {
    /// <summary>
    /// Runs the report's query setup in a fixed order: the company row, then the modulf1 call, then
    /// the detail query, then the summary query.
    /// </summary>
    public void A90()
    {
      this.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
      this.SqlOpenQuery(0, (string) null);
      // The company row is read into TFirma before slot 0 is reused by the final summary query at
      // the end of this method.
      this.TFirma = (object) (object[]) this.ReadSelect(0);
      // Runs modulf1.nazwa_konta_temp_drop() as a DML statement before the summary query, whose
      // columns call modulf1.nazwa_konta_temp for account names.
      this.SqlSetCommand("select modulf1.nazwa_konta_temp_drop()", 0);
      this.SqlOpenDml();
      // Each turnover row is matched to its ks_planzsz entry on rok, ksiegi and wersja and on all
      // eight sub fields, with nulls compared as empty strings. Bank positions give konto as bank
      // code, report number and position when a bank is found, and opis_kon is built from a person
      // or a contractor depending on zlepr.
      this.s1 = (object) "\r\n                                SELECT /*( select id from ks_planzsz\r\n                                         where (rok,ksiegi,wersja)=(o.rok,o.ksiegi,o.wersja) and array[coalesce(sub1,''),coalesce(sub2,''),coalesce(sub3,''),coalesce(sub4,''),coalesce(sub5,''),coalesce(sub6,''),coalesce(sub7,''),coalesce(sub8,'')]=array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]\r\n                                       ) */\r\n            \t\t\t\t\t   zsz.id as id_planzsz,\r\n                                       o.id,\r\n                                       o.sd,o.ndowo,o.lporz,to_char(o.d_dowodu,'yyyy-MM-dd'),o.nr_dowodu,\r\n                                       case when s.id is null then o.konto else s.kods||' . '||b.nr_rap||' . '||p.pozrap end as konto,\r\n                                       o.kwota,p.sub4,o.opis,\r\n                                       case\r\n                                           when p.zlepr='P' then coalesce(per.nazwisko,'')||'  '||coalesce(per.imie,'')||'  '||coalesce(per.nr_pridep,'')\r\n                                           else coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'')||' '||coalesce(kon.miejsce,'')||'  '||coalesce(kon.nip,'')||' '||coalesce(kon.nr_kontr,'')\r\n                                       end as opis_kon\r\n                                FROM ks_planobroty o\r\n                                left join ks_bank_poz p on p.id=o.id_ks_bank_poz\r\n                                join kontr_perso     k on k.id=p.id_kontr_perso\r\n                                left join kontr    kon on p.zlepr='K' and k.id_kontr=kon.id\r\n                                left join ka_perso per on p.zlepr='P' and k.id_perso=per.id\r\n                                left join ks_bank b on b.id=p.id_ks_bank\r\n                                left join sl_bank s on s.id=b.id_sl_bank\r\n            \t\t\t\t left join ks_planzsz zsz on (zsz.rok,zsz.ksiegi,zsz.wersja)=(o.rok,o.ksiegi,o.wersja)\r\n            \t\t\t\t /*and array[coalesce(zsz.sub1,''),coalesce(zsz.sub2,''),coalesce(zsz.sub3,''),coalesce(zsz.sub4,''),coalesce(zsz.sub5,''),coalesce(zsz.sub6,''),coalesce(zsz.sub7,''),coalesce(zsz.sub8,'')]\r\n            \t\t\t\t =array[coalesce(o.sub1,''),coalesce(o.sub2,''),coalesce(o.sub3,''),coalesce(o.sub4,''),coalesce(o.sub5,''),coalesce(o.sub6,''),coalesce(o.sub7,''),coalesce(o.sub8,'')]*/\r\n            \t\t\t\tand coalesce(zsz.sub1,'')=coalesce(o.sub1,'')\r\n            \t\t\t\tand coalesce(zsz.sub2,'')=coalesce(o.sub2,'')\r\n            \t\t\t\tand coalesce(zsz.sub3,'')=coalesce(o.sub3,'')\r\n            \t\t\t\tand coalesce(zsz.sub4,'')=coalesce(o.sub4,'')\r\n            \t\t\t\tand coalesce(zsz.sub5,'')=coalesce(o.sub5,'')\r\n            \t\t\t\tand coalesce(zsz.sub6,'')=coalesce(o.sub6,'')\r\n            \t\t\t\tand coalesce(zsz.sub7,'')=coalesce(o.sub7,'')\r\n            \t\t\t\tand coalesce(zsz.sub8,'')=coalesce(o.sub8,'')\r\n                                WHERE (o.rok_kal,o.mc_kal,o.ksiegi)=( :arok::smallint, :amc::smallint, :aksiegi::smallint)\r\n                                ORDER BY id_planzsz,o.d_dowodu,o.ndowo\r\n                                 ";
      if (this.WarSelekt != "")
      {
        // A non-empty WarSelekt is spliced in as an extra condition ANDed ahead of the fixed year,
        // month and books filter.
        this.s1 = this.Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");
      }
      this.SqlSetCommand(this.s1);
      this.SqlAddParameter("arok", this.roka);
      this.SqlAddParameter("amc", this.mca);
      this.SqlAddParameter("aksiegi", this.ksiegia);
      // The detail rows are opened on slot 1 and loaded as "S" only in this case.
      if (this.b_analwyk)
      {
        this.SqlOpenQuery(1, (string) null);
        this.DTVSqlLoad(1, "S", 0, 1);
      }
      // The tokens sely and suby are placeholders, replaced below by the selected label columns
      // and the grouping columns. Groups whose four sums m_kw_p0, m_kw_w0, n_kw_p0 and n_kw_w0 are
      // all zero are dropped by HAVING.
      this.s1 = (object) "\r\n            select\r\n                    sum(m_kw_p0) as m_kw_p0, sum(m_kw_p1) as m_kw_p1, sum(m_kw_w0) as m_kw_w0, sum(m_kw_w1) as m_kw_w1,\r\n                    sum(n_kw_p0) as n_kw_p0, sum(n_kw_p1) as n_kw_p1, sum(n_kw_w0) as n_kw_w0, sum(n_kw_w1) as n_kw_w1,\r\n                    budzet.array_add( Array[id_ks_planzsz])::text as a_id_ks_planzsz,\r\n                    sely\r\n                    suby\r\n            from (\r\n                   select * from budzet.sel_planzsz( :arok::smallint, :amc::smallint, :aksiegi::smallint, :wersja::character varying)\r\n                                 x( rok smallint,ksiegi smallint,wersja integer,id_ks_planzsz bigint,\r\n                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,\r\n                                    m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,\r\n                                    n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric )\r\n                  ) x\r\n            WHERE sub1 is not null\r\n            group by rok,ksiegi,suby\r\n            having sum(m_kw_p0)<>0 or  sum(m_kw_w0)<>0 or  sum(n_kw_p0)<>0 or  sum(n_kw_w0)<>0\r\n            order by suby\r\n            \t";
      if (this.IsEmpty(this.WarSelekt))
      {
        // An empty WarSelekt becomes "true", and it is this value that is bound below as the
        // wersja parameter.
        this.WarSelekt = (object) "true";
      }
      this.nn = this.ToInt(this.cnn);
      // Clamps the depth to 1..5, with out-of-range values falling back to 1: cnn 0 or 7 gives 1,
      // while cnn 3 stays 3.
      this.nn = this.nn < 1 ? (object) 1 : this.nn;
      this.nn = this.nn > 5 ? (object) 1 : this.nn;
      this.hely = (object) "";
      this.kony = (object) "";
      this.suby = (object) "";
      this.sely = (object) "";
      int level = 1;
      // Each pass adds one level's label and name column pair, deepest last. For nn=2, n0 takes 8
      // then 7, so sely holds the sub3 pair followed by the sub3-sub4 pair.
      while (level <= this.nn)
      {
        this.n0 = (object) (9 - level);
        switch ((int) this.n0)
        {
          case 8:
            // The name lookup key is '992' followed by the concatenated sub values of that level.
            this.selx = (object) "sub3||'       ', modulf1.nazwa_konta_temp('992'||sub3,rok,ksiegi) as naz1,";
            break;
          case 7:
            this.selx = (object) "sub3||'-'||sub4||'       ', modulf1.nazwa_konta_temp('992'||sub3||sub4,rok,ksiegi),";
            break;
          case 6:
            this.selx = (object) "sub3||'-'||sub4||'-'||sub5||'       ', modulf1.nazwa_konta_temp('992'||sub3||sub4||sub5,rok,ksiegi),";
            break;
          case 5:
            this.selx = (object) "sub3||'-'||sub4||'-'||sub5||'-'||sub1||'       ', modulf1.nazwa_konta_temp('992'||sub3||sub4||sub5||sub1,rok,ksiegi),";
            break;
          case 4:
            this.selx = (object) "sub3||'-'||sub4||'-'||sub5||'-'||sub1||'-'||sub2||'       ', modulf1.nazwa_konta_temp('992'||sub3||sub4||sub5||sub1||sub2,rok,ksiegi),";
            break;
          default:
            this.selx = (object) "sub3||'      ',modulf1.nazwa_konta_temp('992'||sub3,rok,ksiegi) as naz1,";
            break;
        }
        // Every fragment ends with a comma, so the suby columns that follow sely in the SELECT
        // list stay valid SQL.
        this.sely = this.sely + this.selx;
        ++level;
      }
      // The same 9 minus depth mapping picks the grouping columns, header label and legend. For
      // example, nn=3 gives n0=6, so suby is "sub3,sub4,sub5 " and kony is "IN-OB-GTem".
      this.n0 = 9 - this.nn;
      switch ((int) this.n0)
      {
        case 8:
          this.suby = (object) "sub3 ";
          this.kony = (object) "IN";
          this.hely = (object) "IN = Inspektorat";
          break;
        case 7:
          this.suby = (object) "sub3,sub4 ";
          this.kony = (object) "IN-OB";
          this.hely = (object) "IN = Inspektorat  OB = Obiekt księgowy  ";
          break;
        case 6:
          this.suby = (object) "sub3,sub4,sub5 ";
          this.kony = (object) "IN-OB-GTem";
          this.hely = (object) "IN = Inspektorat  OB = Obiekt księgowy   GTem = Temat ";
          break;
        case 5:
          this.suby = (object) "sub3,sub4,sub5,sub1 ";
          this.kony = (object) "IN-OB-GTem-RD";
          this.hely = (object) "IN = Inspektorat  OB = Obiekt księgowy   GTem = Temat   RD = Rodzaj działalności ";
          break;
        case 4:
          this.suby = (object) "sub3,sub4,sub5,sub1,sub2 ";
          this.kony = (object) "IN-OB-GTem-RD-Par$";
          this.hely = (object) "IN = Inspektorat  OB = Obiekt księgowy   GTem = Temat   RD = Rodzaj działalności   Par$ = Paragraf wydatków   ";
          break;
        default:
          this.suby = (object) "sub3,";
          break;
      }
      // suby replaces three tokens: the one after sely in the SELECT list, and the ones in GROUP
      // BY and ORDER BY, so the selected, grouped and sorted columns always match.
      this.s1 = this.Replace(this.s1, "sely", this.sely);
      this.s1 = this.Replace(this.s1, "suby", this.suby);
      this.SqlSetCommand(this.s1);
      this.SqlAddParameter("arok", this.roka);
      this.SqlAddParameter("amc", this.mca);
      this.SqlAddParameter("aksiegi", this.ksiegia);
      // wersja receives WarSelekt, which is either the caller's text or "true" as set above.
      this.SqlAddParameter("wersja", this.WarSelekt);
      this.SqlOpenQuery(0, (string) null);
    }
  }
}
