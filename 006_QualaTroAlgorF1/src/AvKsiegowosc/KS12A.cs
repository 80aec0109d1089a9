/*
 * Fills the obiekt_ksiegowy grid combo with code-and-description pairs for the analytic picked in
 * the KS12A toolbar's inspektorat field.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS12A : AlgorBase
    {
        public void A00()
        {
            object inspektorat = GetToolStripValue("KS12A", "KS12A_inspektorat");
            // The toolbar value is appended to 'INS' to form the analytic name; single quotes are
            // doubled so it stays inside the SQL literal.
            sel = "select distinct s.kods as v,s.kods || ' '||s.opis as k, s.opis as o from sl_anal a left join sl_subanal s on a.id=s.id_sl_anal where a.analityka='INS'||'" + Convert.ToString(inspektorat).Replace("'", "''") + "' order by v";
            GridSetComboSelect(this, "obiekt_ksiegowy", sel);
        }
    }
}
