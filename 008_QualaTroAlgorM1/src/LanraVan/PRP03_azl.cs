/*
 * Shows kraty.karta_obiegowa rows whose zlecenie is compared with the PRP03 tool strip text using
 * the ~ operator: A03 builds the WHERE clause and passes it with fixed columns and order to
 * GridSelect.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRP03_azl : AlgorBase
    {
        public void A03()
        {
            id_proc = GetToolStripValue("PRP03", "PRP03_azl"); //id wfl jakie ma uruchomić dany program
            _id_proc = true;

            // A "+" prefix turns off filtering, so _where is not assigned in this method.
            if (StartsWith(id_proc, "+"))
            {
                id = "PRP03_azl";
                _id_proc = false;

            }


            if (_id_proc)
            {
                // Doubling single quotes keeps the value inside the SQL literal, so O'K becomes
                // 'O''K'.
                _where = "zlecenie~'" + Convert.ToString((object)id_proc).Replace("'", "''") + "'";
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
