/*
 * Builds and runs a stock report query. The SQL that RunAlgor leaves in s1 is wrapped in a
 * two-level aggregation that computes opening, received, issued and closing quantity and value per
 * item. Report options then fill placeholders in that SQL, add filters, grouping and ordering, and
 * bind period and ledger parameters before the query opens. RunAlgor must run first, because s1
 * becomes the innermost view.
 */
using QualaTro.Algor;
using System.Linq;
namespace QualaTro.Report.M1.MgStany
{
    public partial class MGPRSTANZ : ReportBase
    {
    public void A90() {
      RunAlgor("MYSTANY", 90);
      // The inner level groups by warehouse, price, item, unit and sort prefix. It takes the
      // opening balance with max because that balance repeats on every row of a group, and adds
      // net movement to it: opening 6, received 5 and issued 3 gives il_kon 8. The outer level
      // sums these across warehouses, and its GROUP BY is appended below.
      s2 = @"
                     select
                            indek,
                            text_one(nazwa) as nazwa,
                            jmiar,
                            max(c0) as c0,
                            coalesce(sum(il_pocz),0.0) as il_pocz,
                            coalesce(sum(wa_pocz),0.0) as wa_pocz,
                            coalesce(sum(il_przych),0.0) as il_przych,
                            coalesce(sum(wa_przych),0.0) as wa_przych,
                            coalesce(sum(il_rozch),0.0)  as il_rozch,
                            coalesce(sum(wa_rozch),0.0)  as wa_rozch,
                            coalesce(sum(il_kon),0.0)  as il_kon,
                            coalesce(sum(wa_kon),0.0)  as wa_kon,
                            coalesce(max(j_przel),0.0) as j_przel,
                            max(a_przel) as a_przel
                     from (
                            select
                                   indek,
                                   text_one(nazwa) as nazwa,
                                   jmiar,
                                   max(cena0) as c0,
                                   max(p_ilosc_p-r_ilosc_p) as il_pocz,
                                   max(p_wartosc_p-r_wartosc_p) as wa_pocz,
                                   sum(p_ilosc_d)   as il_przych,
                                   sum(p_wartosc_d) as wa_przych,
                                   sum(r_ilosc_d)   as il_rozch,
                                   sum(r_wartosc_d) as wa_rozch,
                                   max(p_ilosc_p-r_ilosc_p)+sum(p_ilosc_d-r_ilosc_d) as il_kon,
                                   max(p_wartosc_p-r_wartosc_p)+sum(p_wartosc_d-r_wartosc_d) as wa_kon,
                                   max(j_przel) as j_przel,
                                   max(a_przel) as a_przel,
                                   magazyn,
                                   cena0
                            from ( my_widok ) x
                            GROUP BY magazyn,cena0,indek,jmiar,substr(sort,1,40)
                         ) y
                    ";
      s1 =Replace(s2, "my_widok",s1); 
      blad = false;
      // An empty option counts as false. When it is set, the stany_ujemne placeholder becomes a
      // filter that keeps only rows whose stock, counting the b columns too, is below zero.
      if (!IsEmpty(stanyujemne)) {
        blad = stanyujemne;
      }
      if (blad) {
        s1 =Replace(s1, "stany_ujemne", " AND p_ilosc_p-r_ilosc_p+p_ilosc_b-r_ilosc_b < 0.00 ");
      } else {
        s1 =Replace(s1, "stany_ujemne", " ");
      }
      kumul_indek = IsEmpty(kumul_indek)  ?  false : kumul_indek;
      druk_akcyza = IsEmpty(druk_akcyza)  ?  false : druk_akcyza;
      FormatDruk("p11",druk_akcyza);
      FormatDruk("p12",druk_akcyza);
      // With excise printing on, only items whose index starts with 41, 42, 51 or 52 are kept,
      // using a PostgreSQL regex match.
      if (druk_akcyza) {
        s1 =s1 + " where indek ~ '^(41|42|51|52)' ";
                                               c_akcyza = "Objętość";
      } else {
        c_akcyza = "";
      }
      // Leaving cena0 out of the grouping merges one item's rows at different prices, and c0 then
      // shows the highest of those prices.
      if (kumul_indek) {
        s1 =s1 + " GROUP BY indek,jmiar ";
        ColumnHide("p",3);
      } else {
        s1 =s1 + " GROUP BY indek,jmiar,cena0 ";
      }
      // Code 2 sorts by name, and 3 or 4 sort by closing quantity or value in descending order. An
      // empty code or any other code sorts by index.
      if (IsEmpty(nr_sort)) {
        s1 =s1 + "  order by indek ";
      } else {
        n_sort = ToInt(nr_sort);
        if (n_sort==2) {
          s1 =s1 + " order by nazwa ";
        } else if (n_sort==3) {
          s1 =s1 + " order by il_kon desc ";
        } else if (n_sort==4) {
          s1 =s1 + " order by wa_kon desc ";
        } else {
          s1 =s1 + " order by indek ";
        }
      }
      if (WarSelekt!="") {
        s1 =Replace(s1, "WHERE","WHERE "+WarSelekt+" AND ");
      }
      if (!IsEmpty(data)) {
        // Single quotes are doubled so the date can sit inside a SQL literal. Without a date, the
        // 111=111 placeholder stays in as a condition that is always true.
        z4 = " data<='"+ToString(data).Replace("'","''")+"'::date";
        s1 =Replace(s1, "111=111",z4);
      }
      SqlSetCommand(s1);
      SqlAddParameter("a_rok",arok);
      SqlAddParameter("a_mc",amc);
      SqlAddParameter("b_rok",brok);
      SqlAddParameter("b_mc",bmc);
      SqlAddParameter("ksiegia",ksiegia);
      SqlAddParameter("ksiegib",ksiegib);
      SqlOpenQuery(0);
    }
    }
}
