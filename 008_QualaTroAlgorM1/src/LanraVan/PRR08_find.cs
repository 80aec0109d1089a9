/*
 * Builds a filtered, ordered query over kraty.kr_wysylki_powrot from two toolbar values, a year
 * pattern and an optional order-number prefix, and passes it to GridSelect.
 */
using System.Data.Odbc;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
 public class PRR08_find : AlgorBase
 {
  public void A05()
  {
  base.find=GetToolStripValue("PRR08","PRR08_find");

  // A lone +, *, ( or ) returns here without refreshing the grid.
  if(find=="+" || find=="*" ||
   find=="(" || find==")") return;

  r=ToString(GetToolStripValue("PRR08","PRR08_rok_kal"));
  r=Replace(r,"'","''");
  if(Length(find)>0)
  {
    // Dots become underscores, so input like 123.4 matches the key nr_zlec_nr_podzlec built in the
    // subquery.
    find=Replace(find,".","_");
    find=Replace(find,"'","''");
    _where=@"
			rok_kal::text ~'"+r+@"'
			and id in
				 (SELECT distinct w.id
				  FROM kraty.kr_wysylki_powrot w
				  left join kraty.kr_wysylki_spec ps on ps.id_kr_wysylki_powrot = w.id
				  left join kraty.kr_paczki pa on pa.id = ps.id_kr_paczki
				  left join kraty.kr_zlec zle on zle.id = pa.id_kr_zlec
				  WHERE (zle.nr_zlec::text||'_'||zle.nr_podzlec)~'^"+System.Text.RegularExpressions.Regex.Escape(find)+@"' and ps.id_kr_wysylki_powrot is not null
				)
		";
  }
  else
  {
    _where="	rok_kal::text ~'"+r+@"' ";
  }

  // f_icolor is 12 only where status is 0, otherwise null.
  _select=@" id, rok_kal, lporz, datautw, datapow, nr_rejestracyjny, id_kontr, id_kontroler, status, wyjazd, k_transport, 
                         opis, id_kurier, nr_przesylki, waga, case when status = 0 then 12 else null end as f_icolor";

  _from=@"kraty.kr_wysylki_powrot";

  _order="rok_kal, lporz";
  
  GridSelect(_select,_from,_where,"","","",_order);
  }
 }
}
