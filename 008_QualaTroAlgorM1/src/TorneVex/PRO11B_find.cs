/*
 * Builds a PostgreSQL case-insensitive regex filter over project rows from a toolbar search term
 * and passes it to GridSelect.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    using System;
    using System.Windows.Forms;
    using System.Linq;


    public class PRO11B_find : AlgorBase
    {
        /// <summary>
        /// Find
        /// </summary>
        public void A03()
        {
            find = this.GetToolStripValue("PRO11B", "PRO11B_find");

            // A lone regex operator character is not searched.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }

            wh = " true ";

            if (Length(find) > 0) {
                where = "coalesce(nr_projekt,'')||' '||coalesce(nr_klient,'')||' '||coalesce(opis,'')~*E'(" + find.Replace("\\", "\\\\").Replace("'", "''") + ")'";
                wh = wh + " and "+ where;
                // AND binds tighter than OR, so a row matches directly or by sharing its komplet
                // with a matching row.
                wh = wh + " or komplet in (select komplet from produkcja.wiazki_projekt  p3 where komplet is not null" + " and "+ where + " )";
            }

            // Rows with a komplet get f_icolor 3.
            _select = " *,case when komplet is not null then 3 else null end as f_icolor ";

            GridSelect(this, _select, " produkcja.wiazki_projekt ", wh, "", "", "", "nr_projekt,nr_projekt2");
        }
    }
}
