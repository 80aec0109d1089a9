/*
 * Fills a grid from st_stewi, filtered by name and inventory-number text from two toolstrip
 * fields, each matched as a case-insensitive regular expression.
 */
using System;

namespace QualaTro.Algor.S1.CvSrodki
{
    public class STEWIKROPKI2_num : AlgorBase
    {
        public void A05()
        {
            naz = GetToolStripValue("STEWIKROPKI2", "STEWIKROPKI2_naz");
            num = GetToolStripValue("STEWIKROPKI2", "STEWIKROPKI2_num");
            wh = "";
            // With both fields empty, wh stays "" and GridSelect gets no condition.
            if (Length(naz) > 0 && Length(num) > 0)
            {
                // Casting row(nrinw,nrinw_2) to text lets one pattern match either number column.
                wh = "row(nrinw,nrinw_2)::text ~* '" + SqlText(num) + "' AND nazwa ~*'" + SqlText(naz) + "'"; 
            }
            else if (Length(naz) > 0)
            {
                wh = "nazwa ~*'" + SqlText(naz) + "'";
            }
            else if (Length(num) > 0)
            {
                wh = "row(nrinw,nrinw_2)::text ~* '" + SqlText(num) + "'";
            }
            GridSelect("id,nrinw,nazwa,nrinw_2", "st_stewi ", wh, "", "", "", "nrinw");
        }

        private static string SqlText(object value)
        {
            // Doubling each quote keeps the value inside the SQL string literal, while the text is
            // still read as a regex pattern.
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
