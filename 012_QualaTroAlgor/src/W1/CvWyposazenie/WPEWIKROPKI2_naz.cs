/*
 * Reads name and number text from two WPEWIKROPKI2 toolbar fields and turns them into a
 * case-insensitive regex filter on wp_ewidencja. It then reloads the grid, sorted by nr_inw.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WPEWIKROPKI2_naz : AlgorBase
    {
        public void A05()
        {
            naz = GetToolStripValue("WPEWIKROPKI2", "WPEWIKROPKI2_naz");

            //ustaw filtr
            num = GetToolStripValue("WPEWIKROPKI2", "WPEWIKROPKI2_num");

            wh = "";
            // If both fields are filled, both conditions are joined with AND. If both are empty,
            // wh stays an empty string.
            if (naz.Length > 0 && num.Length > 0) wh = "nr_inw ~* '" + EscapeLiteral(num) + "' AND nazwa ~*'" + EscapeLiteral(naz) + "'";
            else if (naz.Length > 0) wh = "nazwa ~*'" + EscapeLiteral(naz) + "'";
            else if (num.Length > 0) wh = "nr_inw ~* '" + EscapeLiteral(num) + "'";

            GridSelect("*", "wp_ewidencja", wh, "", "", "", "nr_inw");
        }

        private static string EscapeLiteral(object value)
        {
            // Doubling single quotes keeps the text inside its SQL string literal.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
