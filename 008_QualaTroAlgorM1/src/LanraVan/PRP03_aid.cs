/*
 * Shows kraty.karta_obiegowa rows for one numeric process id read from the PRP03 tool strip: A05
 * turns that value into a WHERE clause, then passes it with fixed columns and sort order to
 * GridSelect.
 */
#region

using System;
using System.Globalization;

#endregion

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRP03_aid : AlgorBase
    {
        public void A05()
        {
            id_proc = GetToolStripValue("PRP03", "PRP03_aid"); //id wfl jakie ma uruchomić dany program
            _id_proc = true;

            if (StartsWith(id_proc, "+"))
            {
                id = "PRP03_aid";
            }
            // A "+" prefix, or an id already equal to this class name, turns off filtering, so
            // _where is not assigned in this method.
            if (id == "PRP03_aid")
            {
                _id_proc = false;
            }

            if (_id_proc)
            {
                long idProcesu;
                // For example, "42" gives "id_kr_procesy= 42", while non-numeric text gives
                // "false", which matches no rows.
                _where = long.TryParse(Convert.ToString((object)id_proc), NumberStyles.Integer, CultureInfo.InvariantCulture, out idProcesu)
                    ? "id_kr_procesy= " + idProcesu.ToString(CultureInfo.InvariantCulture)
                    : "false";
            }
            if (id_proc == "")
            {
                _where = "false";
            }

            _select = " * ";
            _from = "kraty.karta_obiegowa";
            _order = "rok_kal, nr_zlec, nrpozycji, id_kr_procesy";
            GridSelect(
                this,
                _select,
                _from,
                _where, "", "", "",
                _order
                );
        }
    }
}
