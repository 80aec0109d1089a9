using System;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Data exchange of the gratings plants (kraty) with another database through dblink.
    /// KratyPolacz opens the named dblink connection "kraty" with a connection string;
    /// KratyPolaczDBLink copies the other database's change log (kraty.tab_export) into this one's
    /// (kraty.tab_import) row by row (KratySqlHelper.SqlReadKratyImport), then removes the copied
    /// rows at the source. The queries are written from the seventeen columns that
    /// SqlReadKratyImport reads; the tables themselves are nowhere in the code.
    /// </summary>
    public class KratyRenmeVex
    {
        private const string Columns =
            "id, owner, data, tabela, id_extra, operation, rek, ident, unique_xc_new, unique_yc_new, unique_xc_old, unique_yc_old, update_xc, update_yc, naz_bytea, war_bytea, opis";

        private readonly IKratySqlHelper engine;

        public KratyRenmeVex(IKratySqlHelper engine)
        {
            this.engine = engine;
        }

        /// <summary>Opens the dblink connection "kraty" to the database of the connection string.</summary>
        public void KratyPolacz(string stringConnection)
        {
            engine.SqlSetCommand(" SELECT dblink_connect('kraty', :conn) ");
            engine.SqlAddParameter("conn", stringConnection);
            engine.SqlOpenFun();
        }

        /// <summary>
        /// Imports the other database's changes: stringConnection is a connection string, or empty
        /// for the connection "kraty" opened by KratyPolacz.
        /// </summary>
        public void KratyPolaczDBLink(string stringConnection)
        {
            string conn = string.IsNullOrEmpty(stringConnection) ? "kraty" : stringConnection;
            try
            {
                engine.SqlSetCommand(" SELECT * FROM dblink(:conn, 'SELECT " + Columns + " FROM kraty.tab_export ORDER BY id') AS t(" +
                    "id bigint, owner text, data timestamp, tabela text, id_extra bigint, operation text, rek text, ident int, " +
                    "unique_xc_new text, unique_yc_new text, unique_xc_old text, unique_yc_old text, update_xc text, update_yc text, " +
                    "naz_bytea text, war_bytea bytea, opis text) ");
                engine.SqlAddParameter("conn", conn);
                engine.SqlOpenQuery();
                string ids = engine.SqlReadKratyImport(
                    " INSERT INTO kraty.tab_import (" + Columns.Substring(4) + ") VALUES (:owner, :data, :tabela, :id_extra, :operation, :rek, :ident, " +
                    ":unique_xc_new, :unique_yc_new, :unique_xc_old, :unique_yc_old, :update_xc, :update_yc, :naz_bytea, :war_bytea, :opis) ");
                // The ids read come back as "5;7;"; they are all numbers, so the list is safe in the text.
                string list = ids.TrimEnd(';').Replace(';', ',');
                if (list.Length == 0)
                    return;
                foreach (string id in list.Split(','))
                    long.Parse(id);
                engine.SqlSetCommand(" SELECT dblink_exec(:conn, 'DELETE FROM kraty.tab_export WHERE id IN (" + list + ")') ");
                engine.SqlAddParameter("conn", conn);
                engine.SqlOpenFun();
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Kraty - import danych", true);
            }
        }
    }
}
