/*
 * Reads two combo selections and a toolbar search text, asks the database function
 * kraty.pz_from_zlec for the select, from, where and order parts of a query, then shows that query
 * in the grid.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class MR01SPECZLE_find : AlgorBase //Browser
    {
        #region algor
        //============================================================
        public void A03()
        {
            rodzaj = ReadCombo("CBZLE"); //usage
            zlecenie = ReadCombo("CBNRSER");
            find = GetToolStripValue("MR01SPECZLE", "MR01SPECZLE_find");
            // A search of only "+", "*", "(" or ")" ends here with no query.
            if (find == "+" || find == "*" || find == "(" || find == ")") return;
            // For example, "A1" and "x" become "A1|x".
            find = zlecenie + "|" + find;
            SqlSetCommand(" SELECT * FROM kraty.pz_from_zlec(:rodzaj::text,:find::text) x (_select text,_from text,_where text,_order text) ");
            SqlAddParameterT<string>("rodzaj", rodzaj);
            SqlAddParameterT<string>("find", find);
            SqlOpenQuery();
            SEL = (object[])ReadSelect();
            // Indexes 0 to 3 follow the column order declared in the SQL alias list.
            select = SEL[0];
            from = SEL[1];
            where = SEL[2];
            order = SEL[3];

            GridSelect(select, from, where, "", "", "", order);
        }
        //============================================================
        #endregion
    }
}
