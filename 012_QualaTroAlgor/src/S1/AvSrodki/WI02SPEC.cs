/*
 * Blocks an action on a record when its inventory group is unavailable, with each public method
 * being a separate entry point that runs database checks and reports through ShowM and the
 * inherited result flag. The year check reads the master record's id_wp_grupy_inw, fetches the
 * group's year, and compares it in SQL with rok_kal of the W1 module. The closed check reads the
 * group's zakonczona flag. A04, A06 and A11 run both checks, while A09 runs only the closed check.
 * The shared inherited fields ID, T and T3 are overwritten on each query, so each value is read
 * right after the query that fills it.
 */
namespace QualaTro.Algor.S1.AvSrodki
{
    /// <summary>
    /// Algorytm: WI02SPEC
    /// </summary>
    public class WI02SPEC : AlgorBase
    {
        /// <summary>
        /// Runs the year check and then the closed check on the master record's group.
        /// </summary>
        public void A04()
        {
            ID = ReadFieldMaster("id_wp_grupy_inw");

            SqlSetCommand("select rok FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", ID[0]);

            SqlOpenQuery();

            T = ReadSelect();

            // The comparison runs in the database and yields one boolean, which is true only when
            // the group's year is below rok_kal. For example, a group year one below rok_kal is
            // refused, while an equal year passes.
            SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'");
            SqlAddParameter("r", T[0]);

            SqlOpenQuery();

            T = ReadSelect();
            // A failure only sets result to false and does not return, so the closed check still
            // runs and both messages can appear.
            if (T[0])
            {
                ShowM("Rok archiwalny - nie można dodawać rekordów");
                result = false;
            }

            T3 = ReadFieldMaster("id_wp_grupy_inw");

            // coalesce turns a null flag into false, so a group with no value set counts as open.
            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", T3[0]);

            SqlOpenQuery();

            T = ReadSelect();
            if (T[0])
            {
                ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona");
                result = false;
            }
        }

        /// <summary>
        /// Performs the same two checks as A04, in the same order.
        /// </summary>
        public void A06()
        {
            ID = ReadFieldMaster("id_wp_grupy_inw");

            SqlSetCommand("select rok FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", ID[0]);

            SqlOpenQuery();

            T = ReadSelect();

            SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'");
            SqlAddParameter("r", T[0]);

            SqlOpenQuery();

            T = ReadSelect();
            if (T[0])
            {
                ShowM("Rok archiwalny - nie można dodawać rekordów");
                result = false;
            }

            T3 = ReadFieldMaster("id_wp_grupy_inw");

            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", T3[0]);

            SqlOpenQuery();

            T = ReadSelect();
            if (T[0])
            {
                ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona");
                result = false;
            }

        }

        /// <summary>
        /// Skips the year check, so an archived year alone does not set result to false here.
        /// </summary>
        public void A09()
        {
            T3 = ReadFieldMaster("id_wp_grupy_inw");

            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", T3[0]);

            SqlOpenQuery();

            T = ReadSelect();
            if (T[0])
            {
                ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona");
                result = false;
            }

        }

        /// <summary>
        /// Performs the same two checks as A04.
        /// </summary>
        public void A11()
        {
            ID = ReadFieldMaster("id_wp_grupy_inw");

            SqlSetCommand("select rok FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", ID[0]);

            SqlOpenQuery();

            T = ReadSelect();

            SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'");
            SqlAddParameter("r", T[0]);

            SqlOpenQuery();

            T = ReadSelect();
            if (T[0])
            {
                ShowM("Rok archiwalny - nie można dodawać rekordów");
                result = false;
            }

            T3 = ReadFieldMaster("id_wp_grupy_inw");

            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
            SqlAddParameter("id", T3[0]);

            SqlOpenQuery();

            T = ReadSelect();
            if (T[0])
            {
                ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona");
                result = false;
            }

        }
    }
}
