/*
 * Reads the PRA05 toolbar value and uses it as a regex prefix to fill two grids: the PRA05 grid
 * gets shipments that have a matching package, and the PRA05SPEC grid gets the matching packages.
 */
using System;


namespace QualaTro.Algor.M1.LanraVan
{
    public class PRA05_zlecenie : AlgorBase
    {
        public void A05()

        {

            zlecenie = GetToolStripValue("PRA05", "PRA05_zlecenie");

            // A lone regex metacharacter would make an invalid pattern, so these inputs return
            // early and leave both grids unchanged.
            if (zlecenie == "+" || zlecenie == "*" || zlecenie == "(" || zlecenie == ")")
                return;

            // Escapes the value for the SQL literal: a quote is doubled (A'1 becomes A''1), and a
            // backslash is doubled for the E'' string.
            string zlecenieSql = Convert.ToString((object)zlecenie).Replace("\\", "\\\\").Replace("'", "''");

            if (Length(zlecenie) > 0)
                _where = @"
            			  id in
            				 (SELECT distinct w.id
            				  FROM dane.kra_to_dki_wysylki w
            				  JOIN dane.kra_to_dki_paczki p on p.id_kr_wysylki = w.id 
            				  WHERE zlecenie ~E'^" + zlecenieSql + @"' 
            				)
            			";
            else
                _where = " true ";

            _select = " * ";
            _from = "dane.kra_to_dki_wysylki ";
            _order = "rok_kal, lporz";

            GridSelect(this, "PRA05", _select, _from, _where, "", "", "", _order);

            // Packages are filtered on the prefix directly, without the true fallback used for
            // shipments.
            _where = " zlecenie ~E'^" + zlecenieSql + "' ";

            GridSelect(this, "PRA05SPEC", " *", "dane.kra_to_dki_paczki ", _where, "", "", "", " ");

        }

    }

}
