/*
 * Records and clears per-user edit locks in the iksys.locked_panel and iksys.locked_row tables for
 * one control panel, and decides whether the panel is blocked for editing. LockPanel and
 * UnLockPanel write and remove a panel-level row keyed by panel name and master panel name.
 * LockRow, UnlockRow and UnlockAllRows do the same for rows of the panel's data source, keyed by
 * its From text and the current row's id. IsRowLocked and GetRowLocker read locks held in the
 * database. The Blokada flag, set by CheckIfToBlock and inherited from a master panel, makes
 * LockRow and UnlockRow do nothing, while UserBlokada checks a firm-wide bookkeeping block on its
 * own.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.Utils.Controller
{
    public class ControlPanelLockController
    {
        /// <summary>
        /// The panel whose name, master panel, current row and data source key every lock this
        /// controller writes or reads.
        /// </summary>
        readonly MyControlPanel panel;
        /// <summary>
        /// Set by LockPanel and UnLockPanel; it reflects the last of those calls, not whether its
        /// database write succeeded.
        /// </summary>
        public bool LockedPanel { get; private set; }        
        /// <summary>
        /// True when the panel must not be edited; set by CheckIfToBlock and read by LockRow,
        /// UnlockRow and by detail panels whose master is this panel.
        /// </summary>
        public bool Blokada { get; set; }

        public ControlPanelLockController(MyControlPanel panel)
        {
            this.panel = panel;
        }

        public void LockPanel()
        {
            try
            {
                MyControl mc = this.panel.MyControl;
                string mtxt = string.Empty;
                // The master texts are joined with two spaces, so ["A","B"] becomes "A  B";
                // without a control or with no texts the column gets an empty string.
                if (mc != null && mc.ListMasterText.Count > 0)
                {
                    mtxt = String.Join("  ", mc.ListMasterText);
                }
                string mastPan = string.Empty;
                long id_mast = 0;
                // Without a master panel, master_panel is stored as an empty string and id_panel
                // as 0; UnLockPanel then matches on the same empty name.
                MyControlPanel sm = this.panel.SpecMasterPanel;
                if (sm != null)
                {   
                    mastPan = sm.Name;
                    if (sm.PanelParams.Columns.ContainsKey("id"))
                    {
                        object idm = sm.ControlPanelController.GetCellValue("id");
                        if (idm != null && idm != System.DBNull.Value)
                        {
                            // The cast requires the id cell to hold a long; any other type throws
                            // here and ends in the error dialog without inserting.
                            id_mast = (long)sm.ControlPanelController.GetCellValue("id");
                        }
                    }
                }
                // Set before the insert, so it stays true even when the insert below fails.
                LockedPanel = true;
                string mod = string.Empty;
                MyForm mf = this.panel.MyForm;
                // :modul and :nazFormatki are optional entries of the form's Interview values; a
                // missing or null entry leaves an empty string in the row.
                if (mf.Interview.ContainsKey(":modul"))
                {
                    object m;
                    mf.Interview.TryGetValue(":modul", out m);                    

                    if (m != null)
                    {
                        mod = m.ToString();
                    }
                }

                string modLong = string.Empty;
                if (mf.Interview.ContainsKey(":nazFormatki"))
                {
                    object m;
                    mf.Interview.TryGetValue(":nazFormatki", out m);
                    if (m != null)
                    {
                        modLong = m.ToString();
                    }
                }
                // Apostrophes are dropped from the master text before it is stored, so "it's" is
                // saved as "its".
                if (mtxt.Contains("'")) { mtxt = mtxt.Replace("'", ""); }
                var cmd = DbFactory.GetCommand
                ("INSERT INTO iksys.locked_panel (panel_name, modul, modul_long, master_text, master_panel, id_panel ) " +
                   "VALUES (:panelName, :modul, :modulLong, :masterText, :masterPanel, :idPanel)");
                cmd.Parameters.Add(DbFactory.GetDataParameter("panelName", this.panel.Name));
                cmd.Parameters.Add(DbFactory.GetDataParameter("modul", mod));
                cmd.Parameters.Add(DbFactory.GetDataParameter("modulLong", modLong));
                cmd.Parameters.Add(DbFactory.GetDataParameter("masterText", mtxt));
                cmd.Parameters.Add(DbFactory.GetDataParameter("masterPanel", mastPan));
                cmd.Parameters.Add(DbFactory.GetDataParameter("idPanel", id_mast));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Failures are shown in a dialog and not rethrown, so callers cannot tell whether
                // the lock was stored.
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy zablokowywaniu panelu: " + this.panel.Name, ex, true);
            }
        }

        public void UnLockPanel()
        {
            try
            {
                // Cleared before the delete, so the flag is false even when the delete fails.
                LockedPanel = false;
                string mastPan = "";
                if (this.panel.SpecMasterPanel != null)
                {
                    mastPan = this.panel.SpecMasterPanel.Name;
                }
                try
                {
                    // Removes only the session user's rows for this panel and master name;
                    // id_panel is not matched, so rows stored under any master id go together.
                    var cmd = DbFactory.GetCommand("DELETE FROM iksys.locked_panel WHERE user_name = session_user AND panel_name=:panelName AND master_panel=:masterPanel");
                    cmd.Parameters.Add(DbFactory.GetDataParameter("panelName", this.panel.Name));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("masterPanel", mastPan));
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy odblokowywaniu panelu: " + this.panel.Name, ex, true);
                }             

            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy odblokowywaniu panelu: " + this.panel.Name, ex, true);
            }
        }

        public void LockRow()
        {
            // A panel without an id column cannot name a row, so nothing is locked.
            if (!panel.PanelParams.Columns.ContainsKey("id"))
                return;

            try
            {
                // && binds tighter than ||: the lock is skipped when the panel is blocked, or when
                // insert, update and delete are all disabled.
                if (panel.ControlPanelController.ControlPanelLockController.Blokada || !panel.PanelParams.EnableInsert && !panel.PanelParams.EnableUpdate && !panel.PanelParams.EnableDelete)
                    return;

                // A count of zero means there is no current row whose id could be read.
                if (panel.ControlPanelController.Count == 0)
                    return;

                var cmd = DbFactory.GetCommand(
                    "INSERT INTO iksys.locked_row (from_name, row_id) " +
                    "VALUES (:fromName, :rowId)"
                );
                // Rows are keyed by the panel's From text plus the id cell of the current row;
                // UnlockRow, IsRowLocked and GetRowLocker look them up with the same pair.
                cmd.Parameters.Add(DbFactory.GetDataParameter("fromName", panel.ControlPanelController.From));
                cmd.Parameters.Add(DbFactory.GetDataParameter("rowId", panel.ControlPanelController.GetCellValue("id")));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy blokowaniu rekordu panelu: " + panel.Name, ex, true);
            }
        }

        public void UnlockRow()
        {
            try
            {
                // Same guards as LockRow, so a row LockRow skipped is not looked for here.
                if (panel.ControlPanelController.ControlPanelLockController.Blokada || !panel.PanelParams.EnableInsert && !panel.PanelParams.EnableUpdate && !panel.PanelParams.EnableDelete)
                    return;

                if (panel.ControlPanelController.Count == 0)
                    return;

                if (!panel.PanelParams.Columns.ContainsKey("id"))
                    return;

                // Deletes only this session user's lock, leaving other users' locks on the same
                // row.
                var cmd = DbFactory.GetCommand(
                    "DELETE FROM iksys.locked_row " +
                    "WHERE user_name = session_user " +
                    "AND from_name=:fromName " +
                    "AND row_id=:rowId"
                );
                cmd.Parameters.Add(DbFactory.GetDataParameter("fromName", panel.ControlPanelController.From));
                cmd.Parameters.Add(DbFactory.GetDataParameter("rowId", panel.ControlPanelController.GetCellValue("id")));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy odblokowywaniu rekordu panelu: " + panel.Name, ex, true);
            }
        }

        public void UnlockAllRows()
        {
            try
            {
                // Clears every lock the session user holds on this From text, whatever the row id,
                // including those written through other panels with the same From text.
                var cmd = DbFactory.GetCommand(
                    "DELETE FROM iksys.locked_row " +
                    "WHERE user_name = session_user " +
                    "AND from_name=:fromName"
                );
                cmd.Parameters.Add(DbFactory.GetDataParameter("fromName", panel.ControlPanelController.From));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy odblokowywaniu rekordów panelu: " + panel.Name, ex, true);
            }
        }

        public bool IsRowLocked()
        {
            // Returns false without reading the database when there is no current row or no id
            // column.
            if (panel.ControlPanelController.Count == 0)
                return false;

            if (!panel.PanelParams.Columns.ContainsKey("id"))
                return false;

            return IsRowLocked(panel.ControlPanelController.GetCellValue("id"));
        }

        /// <summary>
        /// Checks whether another user holds a lock on the row (the user's own locks, such as one left on a row his
        /// open details held, lock nothing against him, as BeginEdit lets him edit it). Sources whose From text contains "("
        /// are always reported as unlocked.
        /// </summary>
        public bool IsRowLocked(object id)
        {
            if (panel.ControlPanelController.Count == 0)
                return false;
            if (panel.ControlPanelController.From.Contains("("))
                return false;

            try
            {
                // EXISTS makes the query return a single boolean even when no row matches, so the
                // cast gets true or false.
                var cmd = DbFactory.GetCommand(
                    "SELECT EXISTS (SELECT 1 FROM iksys.locked_row " +
                    "WHERE from_name=:fromName AND row_id=:rowId AND user_name <> session_user)"
                );
                cmd.Parameters.Add(DbFactory.GetDataParameter("fromName", panel.ControlPanelController.From));
                cmd.Parameters.Add(DbFactory.GetDataParameter("rowId", id));
                return (bool)cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy odczycie statusu rekordu panelu: " + panel.Name, ex, true);
                // On a read error the row is reported as unlocked.
                return false;
            }
        }

        public string GetRowLocker()
        {
            return GetRowLocker(panel.ControlPanelController.GetCellValue("id"));
        }
        /// <summary>
        /// Returns the lock holder's real_name from iksys.users. The first query takes any one
        /// holder, which may be the current user; a user name with no iksys.users row gives
        /// "Nieznany użytkownik", and an error gives an empty string.
        /// </summary>
        public string GetRowLocker(object id)
        {
            try
            {
                var cl = DbFactory.GetCommand(
                    "SELECT user_name FROM iksys.locked_row " +
                    "WHERE from_name=:fromName AND row_id=:rowId LIMIT 1"
                );
                cl.Parameters.Add(DbFactory.GetDataParameter("fromName", panel.ControlPanelController.From));
                cl.Parameters.Add(DbFactory.GetDataParameter("rowId", id));
                var r = cl.ExecuteScalar();
                string uname = r.ToString();
                var cu = DbFactory.GetCommand("SELECT real_name FROM iksys.users WHERE user_name=:uname");
                cu.Parameters.Add(DbFactory.GetDataParameter("uname", uname));
                r = cu.ExecuteScalar();

                return r == null ? "Nieznany użytkownik" : r.ToString();
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd 2 przy odczycie statusu rekordu panelu: " + panel.Name, ex, true);
                return string.Empty;
            }
        }

        public bool UserBlokada(bool bInfo)
        {
            // Read-only users are blocked without reading the firm table and without a message.
            if (UserDataProvider.UserReadOnly)
            {
                return true;
            }
            using (var com = DbFactory.GetCommand("Select ksieg_bloka from firma"))
            {
                try
                {
                    using (var r = com.ExecuteReader())
                    {
                        if (r.RecordsAffected < 1)
                        {
                            r.Read();
                            if (!String.IsNullOrEmpty(r[0].ToString()))
                            {
                                string row = r[0].ToString();
                                // The firm value needs exactly seven comma-separated fields:
                                // blocked year, blocked month, then month, day, hour and minute of
                                // the block time, then the real name of the user who set it. For
                                // "2023,6,6,14,10,30,X", periods up to June 2023 are blocked from
                                // 14 June 10:30 until 11:30 for everyone but X; any other field
                                // count blocks nothing.
                                if (row.Split(',').Length == 7)
                                {
                                    // The user named in the seventh field is never blocked by the
                                    // block he set.
                                    if (this.panel.MyForm.ReadView(":real_name", "").ToString() != row.Split(',')[6])
                                    {
                                        int rok = int.Parse(row.Split(',')[0]);
                                        int  mc = int.Parse(row.Split(',')[1]);
                                        // The form's :rokKal and :mcKal give the period being
                                        // edited; missing or non-numeric values throw and end in
                                        // the catch.
                                        int rokKal = int.Parse(this.panel.MyForm.ReadView(":rokKal", "").ToString());
                                        int mcKal = int.Parse(this.panel.MyForm.ReadView(":mcKal", "").ToString());
                                        // Periods up to and including the blocked year and month
                                        // are blocked. With a block at 2023,6, the period 2022,9 is blocked.
                                        if (rokKal < rok || (rokKal == rok && mcKal <= mc))
                                        {
                                            int miesiac = int.Parse(row.Split(',')[2]);
                                            int dzien = int.Parse(row.Split(',')[3]);
                                            int godzina = int.Parse(row.Split(',')[4]);
                                            int minuta = int.Parse(row.Split(',')[5]);
                                            // The block time uses the current year, or the previous
                                            // year when that time is more than an hour ahead (the
                                            // hour allows for a clock behind the server's, which
                                            // wrote the time). It stays in force for one hour
                                            // after that time, for example
                                            // 10:30 blocks until 11:30. A day that does not exist
                                            // in the current year throws and lands in the catch.
                                            DateTime data = new DateTime(DateTime.Now.Year, miesiac, dzien, godzina, minuta, 0);
                                            if (data > DateTime.Now.AddHours(1)) data = data.AddYears(-1);
                                            data = data.AddHours(1);
                                            if (data > DateTime.Now)
                                            {
                                                if (bInfo) Eden.Src.Gui.Dialogs.Messages.ShowMessage("Formatka jest zablokowana przez " + row.Split(',')[6], "Komunikat", MessageBoxButtons.OK);
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error, including parse failures and impossible dates, is shown and the
                    // method returns false, so the form stays editable.
                    Eden.Src.Gui.Dialogs.Messages.ShowError(ex.Message, "Błąd przy czytaniu public.firma", true);
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes Blokada from the caller's flag, the master panel's Blokada, the archive
        /// setting and read-only status; it reads the master's current value, so the result depends
        /// on the master having been evaluated first.
        /// </summary>
        internal void CheckIfToBlock(bool locked)
        {
            if (locked)
            {
                Blokada=true;
                return;
            }
            // A blocked master blocks this panel too; the early return skips the read-only check,
            // which would only set true again.
            if (panel.SpecMasterPanel != null && panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.Blokada)
            {
                this.Blokada = true;
                return;
            }
            else if (this.panel.PanelParams.BlockArchive && this.panel.MyForm.ArchiveMc)
            {
                Blokada = true;
            }
            else
            {
                // Reached only when nothing above blocks, so it also clears a block left by an
                // earlier call.
                Blokada = false;
            }
            // Read-only users end up blocked whatever the archive setting says.
            if (UserDataProvider.UserReadOnly)
            {
                Blokada = true;
            }
        }
    }
}
