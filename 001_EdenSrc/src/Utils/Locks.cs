using System;
using Eden.Src.Sql;

namespace Eden.Src.Utils
{
    /// <summary>
    /// The panel and row locks that ControlPanelLockController keeps in iksys.locked_panel and
    /// iksys.locked_row for the database user.
    /// </summary>
    public static class Locks
    {
        /// <summary>Drops every panel and row lock that the current database user holds.</summary>
        public static void CleadAllLocks()
        {
            if (!DbFactory.IsConnectionOpen()) return;
            try
            {
                using (var cmd = DbFactory.GetCommand("DELETE FROM iksys.locked_row WHERE user_name = session_user"))
                {
                    cmd.ExecuteNonQuery();
                }
                using (var cmd = DbFactory.GetCommand("DELETE FROM iksys.locked_panel WHERE user_name = session_user"))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
        }
    }
}
