/*
 * Loads kraty.wysylki_palety_spec rows into the grid for the master record's id_kontr, keeping
 * only rows with ocynk_wyjazd true and no id_kr_wysylki_powrot. An optional toolstrip search text
 * further limits them to specs whose nr_zlec and nr_podzlec, joined with an underscore, start with
 * that text as a regular expression.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR08SPEC_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("PRR08SPEC", "PRR08SPEC_find");
            // A search made of just one of these regex metacharacters ends the method with no
            // query run.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }
            T = ReadFieldMaster("id_kontr");
            _where = " ocynk_wyjazd = true and id_kr_wysylki_powrot is null and id_kontr =" + ToString(T[0]);
            if (Length(find) > 0)
            {
                // A dot becomes an underscore to fit the joined format, so "123.4" is matched as
                // "^123_4".
                find = Replace(find, ".", "_");
                // Backslashes are doubled for the E'' string literal, and quotes are doubled for
                // SQL.
                find = Replace(find, "\\", "\\\\");
                find = Replace(find, "'", "''");
                wh1 = @"
            			and id_kr_wysylki_spec in
            				 (SELECT distinct ps.id
            				  from kraty.kr_wysylki_spec ps
            				  left join kraty.kr_paczki pa on pa.id = ps.id_kr_paczki
            				  left join kraty.kr_zlec zle on zle.id = pa.id_kr_zlec
            				  WHERE (zle.nr_zlec::text||'_'||nr_podzlec)~E'^" + find + @"'
            				)
            		";
                _where += wh1;
            }
            _select = " id, id_kr_wysylki_spec, id_kr_wysylki, id_kr_wysylki_palety, id_kr_paczki, lporz_wysylka, lporz, rok_kal, rejestr, id_kr_zlec, " +
                      " zlecenie, paczkanr, ilosc_w_paczce, ocynk, waga, id_kontr_perso, dru_poz_kontrah, nr_zlec_obcy " +
                      " ";
            _from = @"kraty.wysylki_palety_spec";
            _order = "rok_kal_wysylka, lporz_wysylka, lporz";
            GridSelect(this, _select, _from, _where, "", "", "", _order);
        }
    }
}
