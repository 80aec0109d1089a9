/*
 * Reads two toolbar values, builds a filter from whichever are non-empty, and passes it with the
 * wp_ewidencja table to GridSelect.
 */
namespace QualaTro.Algor.W1.CvWyposazenie {
    using System;
    using QualaTro.Algor;

    public class WPEWIKROPKI2_num : AlgorBase {
        public void A05() {
            naz = GetToolStripValue("WPEWIKROPKI2", "WPEWIKROPKI2_naz");
            num = GetToolStripValue("WPEWIKROPKI2", "WPEWIKROPKI2_num");
            wh = "";
            // Gives both conditions joined by AND, either one alone, or an empty filter when both
            // values are empty.
            if ((Length(naz) > 0))
            {
                if ((Length(num) > 0))
                {
                    // In PostgreSQL, ~* is a case-insensitive regex match, so each value acts as a
                    // pattern.
                    wh = ((((("nr_inw ~* '" 
                        + (EscapeSql(num) + ("' AND nazwa ~*'"
                        + (EscapeSql(naz) + "'"))))))));
                }
                else
                {
                    wh = ((("nazwa ~*'"
                        + (EscapeSql(naz) + "'"))));
                }
            }
            else
            {
                if ((Length(num) > 0))
                {
                    wh = ((("nr_inw ~* '"
                        + (EscapeSql(num) + "'"))));
                }
                else
                {
                    wh = "";
                }
            }
            this.GridSelect(this, "*", "wp_ewidencja", wh, "", "", "", "nr_inw");
        }

        private static string EscapeSql(object value) {
            if (value == null)
            {
                return "";
            }
            // Doubled quotes keep a quote from ending the SQL string literal.
            return value.ToString().Replace("'", "''");
        }
    }
}
