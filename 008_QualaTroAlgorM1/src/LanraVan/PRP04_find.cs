/*
 * Reads a search value from the toolstrip, filters package shipment rows to it and loads them into
 * the grid in year, register and order order.
 */
using System;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRP04_find : AlgorBase
    {

        public void A05()
        {
            find = GetToolStripValue("PRP04", "PRP04_find");
            // A lone regex metacharacter stops here, so no query runs.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }
            _where = " lista_paczek ~ '(\\+|\\-|\\_)'";
            // The value is wrapped as a whole-string regex on nr_zlec, with quotes doubled;
            // "12|15" matches orders 12 or 15.
            if (Length(find) > 0) _where = _where + " and nr_zlec::text~'^(" + Convert.ToString(find).Replace("'", "''") + ")$'";
            _select = " *, id_kontr_perso as f_id_kontr_perso";
            _from = "kraty.wysylki_paczki_spec";
            _order = "rok_kal, rejestr, nr_zlec, nr_podzlec";
            GridSelect(_select, _from, _where, "", "", "", _order);
        }
    }
}
