/*
 * Loads two per-firm settings from the firma table into static properties. It reads them only when
 * information_schema lists both columns, so a schema without them leaves the properties as they
 * were.
 */
using System;
using Eden.Src.Sql;

namespace Eden.Src.Gui.Dict
{
    public static class KontrPersoHelper
    {
        public static int? KontrPersoVarView { get; private set; }

        public static string KontrPersoText { get; private set; }

        public static void ReadSettings()
        {
            using (var command = DbFactory.GetCommand("select count(*) from information_schema.columns where table_name =  'firma' and (column_name = 'id_kontr_perso_var_view' or column_name = 'id_kontr_perso_tekst')"))
            {
                // The unboxing cast requires count(*) to come back as a 64-bit integer. A count of
                // 2 means both columns exist.
                var count = (long)command.ExecuteScalar();
                if (count == 2)
                {
                    using (var command2 = DbFactory.GetCommand("SELECT id_kontr_perso_var_view, id_kontr_perso_tekst FROM firma"))
                    {
                        using (var reader = command2.ExecuteReader())
                        {
                            // Only the first firma row is used; with no rows nothing is assigned.
                            if (reader.Read())
                            {
                                KontrPersoVarView = reader[0] != DBNull.Value ? (int?)reader[0] : null;
                                KontrPersoText = reader[1] == DBNull.Value ? null : reader[1].ToString();
                            }
                        }
                    }
                }
            }
        }
    }

}
