/*
 * Carries change notifications between panels on different sessions through PostgreSQL NOTIFY and
 * the iksys.refresh_panel table. Notify stores a row id and operation for this panel and sends
 * NOTIFY on the panel's name, while the Npgsql Notification handler, attached in the constructor
 * and removed in Dispose, collects incoming channel names. Listen records which panel names this
 * panel follows for grid refreshes (notifies2) and combo refreshes (cbNotifies2).
 * ProcessNotification asks refresh_panel which followed panels have entries from the last day that
 * this session user has not marked, raises OnRowsDeleted and OnRowsChanged with their row ids,
 * reloads dependent combo columns, and marks the entries done through SetRefreshesDone and
 * SetCbRefreshesDone.
 */
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eden.Src.Utils.Controller
{
    public class ControlPanelNotifyController : NotifyController, IDisposable
    {
        /// <summary>
        /// Supplies the name used as NOTIFY channel and refresh_panel key, the RefreshReceive list
        /// and the columns whose combos are reloaded.
        /// </summary>
        readonly MyControlPanel panel;

        /// <summary>
        /// notifies and cbNotifies collect channel names from incoming notifications and are
        /// cleared and refilled from the database in ProcessNotification; notifies2 and cbNotifies2
        /// hold the followed names registered through Listen and drive ProcessNotification's
        /// queries.
        /// </summary>
        List<string> notifies;
        List<string> cbNotifies;
        List<string> notifies2;
        List<string> cbNotifies2;

        /// <summary> Wydarzenie występujące gdy wykryto zmiany w tabeli. Zbiera identyfikatory kolumny 'id' tej tabeli. </summary>
        public event Action<IEnumerable<long>> OnRowsChanged;

        /// <summary> Wydarzenie występujące gdy wykryto usunięcie zawartości tabeli. Zbiera identyfikatory kolumny 'id' tej tabeli. </summary>
        public event Action<IEnumerable<long>> OnRowsDeleted;

        public ControlPanelNotifyController(MyControlPanel panel)
        {
            // The connection's event keeps a reference to this handler, so Dispose has to be
            // called to detach it.
            this.panel = panel;
            ((Npgsql.NpgsqlConnection)DbFactory.CurrConn).Notification += new Npgsql.NotificationEventHandler(this.MyControlPanelNotification);
        }

        public void Initialize()
        {
            // Before anything is followed, entries of the last day from each followed panel are
            // marked done for this user, so changes made before the panel opened are not processed
            // as new.
            if (!string.IsNullOrEmpty(panel.PanelParams.RefreshReceive))
            {
                string[] mp = panel.PanelParams.RefreshReceive.Split(',');
                foreach (string s in mp)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        SetRefreshesDone(s);
                    }
                }  
            }
            // cbNotifies2 is filled only by Listen, which runs below, so on a first call this loop
            // finds nothing unless Listen was called earlier.
            if (this.cbNotifies2 != null && cbNotifies2.Count > 0)
            {
                foreach (string s in cbNotifies2)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        SetCbRefreshesDone(s);
                    }
                }
            }
            Listen(panel.PanelParams.RefreshReceive);
        }

        /// <summary>
        /// Appends "session_user," to refresher of the notifying panel's entries younger than a
        /// day, so "u1," becomes "u1,u2," for session user u2. Entries this same panel wrote as
        /// this user, and entries already listing the user, are left alone.
        /// </summary>
        private void SetRefreshesDone(string panelnotify)
        {
            var cmd = DbFactory.GetCommand(
                "UPDATE iksys.refresh_panel SET refresher = refresher||session_user||','  " +
                "WHERE not ( panel_name=:myPanel and user_name=session_user ) " +
                "  AND not session_user=any(string_to_array(refresher,',') ) " +
                "   AND EXTRACT(DAY FROM now()- time_stamp ) <1 " +
                "  AND panel_name=:notifyPanel");
            cmd.Parameters.Add(DbFactory.GetDataParameter("myPanel", this.panel.Name));
            cmd.Parameters.Add(DbFactory.GetDataParameter("notifyPanel", panelnotify));
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// cb_refresher stores "panel_user," tokens. The check compares whole tokens, so only this
        /// panel's own token counts.
        /// </summary>
        private void SetCbRefreshesDone(string panelnotify)
        {
            var cmd = DbFactory.GetCommand(
                "UPDATE iksys.refresh_panel SET cb_refresher = coalesce(cb_refresher,'')||:myPanel||'_'||session_user||','  " +
                "WHERE not (:myPanelMatch||'_'||session_user) = any(string_to_array(coalesce(cb_refresher,''),',')) " +
                "   AND EXTRACT(DAY FROM now()- time_stamp ) <1 " +
                "  AND panel_name=:notifyPanel");
            cmd.Parameters.Add(DbFactory.GetDataParameter("myPanel", panel.Name));
            cmd.Parameters.Add(DbFactory.GetDataParameter("myPanelMatch", this.panel.Name));
            cmd.Parameters.Add(DbFactory.GetDataParameter("notifyPanel", panelnotify));
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Only records names in notifies2 and cbNotifies2; no SQL LISTEN is issued here, and an
        /// error for one name is shown without stopping the rest.
        /// </summary>
        public void Listen(string p)
        {
            if (!string.IsNullOrEmpty(p))
            {
                string[] mp = p.Split(',');
                if (!string.IsNullOrEmpty(p))
                {
                    foreach (string s in mp)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            try
                            {
                                MyControlPanelNotification2(s);
                            }
                            catch (Exception ex)
                            {
                                Messages.ShowError("Błąd przy rejestracji powiadomienia panelu: " + this.panel.Name, ex, true);
                            }
                        }
                    }
                }
            }
        }

        private void MyControlPanelNotification2(string panelName)
        {
            try
            {
                // A substring test on the raw RefreshReceive text with the upper-cased name, so
                // "ORD" also matches when only "ORDERS" is listed.
                if (this.panel.PanelParams.RefreshReceive.Contains(panelName.ToUpper())) 
                {
                    if (notifies2 == null)
                        notifies2 = new List<string>();
                    if (!notifies2.Contains(panelName.ToUpper()))
                        notifies2.Add(panelName.ToUpper());
                }

                // Each name is followed for combo refreshes, whether or not it is in
                // RefreshReceive.
                if (cbNotifies2 == null)
                    cbNotifies2 = new List<string>();
                if (!cbNotifies2.Contains(panelName.ToUpper()))
                    cbNotifies2.Add(panelName.ToUpper());
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy przetwarzaniu powiadomienia panelu: " + this.panel.Name, ex, true);
            }
        }

        public void Notify(char op)
        {
            Notify(op, panel.ControlPanelController.GetCellValue("id"));
        }

        /// <summary>
        /// Sends nothing unless RefreshMsg is set; the id is stored as given, so Notify(op) uses
        /// the current row's id cell.
        /// </summary>
        public void Notify(char op, object id)
        {
            if (panel.PanelParams.RefreshMsg)
            {
                try
                {
                    string strSql = string.Empty;
                    // For a delete, earlier entries of the same row are removed first and the
                    // insert follows in the same command text, so readers find only the 'D' entry
                    // for that row.
                    if (op == 'D')
                    {
                        strSql += "DELETE FROM iksys.refresh_panel WHERE panel_name = :panelName"
                            + " AND row_id=:rowId;";
                    }
                    strSql += "INSERT INTO iksys.refresh_panel (panel_name, row_id, op) "
                        + "VALUES (:panelName, :rowId, :op)";
                    var cmd = DbFactory.GetCommand(strSql);
                    cmd.Parameters.Add(DbFactory.GetDataParameter("panelName", panel.Name));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("rowId", id));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("op", op.ToString()));
                    cmd.ExecuteNonQuery();
                    // The name goes into NOTIFY unquoted, so PostgreSQL folds it to lower case;
                    // the handler upper-cases the channel before comparing it.
                    DbFactory.GetCommand("NOTIFY " + panel.Name).ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy wysyłaniu powiadomienia panelu: " + this.panel.Name, ex, true);
                }
            }
        }

        /// <summary> Obsługa powiadomienia z bazy: komunikaty dla użytkownika przekazuje dalej, 
        ///      a nazwy paneli, które zgłosiły zmiany, zapamiętuje do późniejszego odświeżenia. </summary>
        private void MyControlPanelNotification(object sender, Npgsql.NpgsqlNotificationEventArgs e)
        {
            try
            {
                // A channel equal to the user's login carries a message for that user rather than
                // a panel change, and goes only to NotifyHelper.
                if (e.Condition == UserDataProvider.UserLogin)
                {
                    NotifyHelper.MessagesNotification(sender, e);
                    return;
                }

                // Notifications from this client's own backend (same PID) are not recorded for
                // grid refresh, but still reach cbNotifies below.
                if (e.PID != DbFactory.Pid)
                {
                    if (panel.PanelParams.RefreshReceive.Contains(e.Condition.ToUpper()))
                    {
                        if (notifies == null)
                            notifies = new List<string>();
                        if (!notifies.Contains(e.Condition.ToUpper()))
                            notifies.Add(e.Condition.ToUpper());
                    }
                }

                if (cbNotifies == null)
                    cbNotifies = new List<string>();
                if (!cbNotifies.Contains(e.Condition.ToUpper()))
                    cbNotifies.Add(e.Condition.ToUpper());
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Błąd przy przetwarzaniu powiadomienia panelu: " + panel.Name, ex, true);
            }
        }
        public void ProcessNotification()
        {
            ProcessNotification(false);
        }

        public void ProcessNotification(bool comboOnly)
        {
            if (notifies == null)
                notifies = new List<string>();
            if (cbNotifies == null)
                cbNotifies = new List<string>();
            if (notifies2 == null)
                notifies2 = new List<string>();
            if (cbNotifies2 == null)
                cbNotifies2 = new List<string>();
            // Nothing is queried when this panel follows no panel.
            if (notifies2.Count == 0 && cbNotifies2.Count == 0)
                return;

            string strInClause = "";
            // What the notification handler collected is discarded here; both lists are rebuilt
            // from refresh_panel rows.
            notifies.Clear();
            foreach (string s in notifies2)
            {
                // Names are joined with a trailing comma, e.g. "A,B,"; string_to_array turns that
                // into {A,B,""}, and the empty element matches only an empty panel_name.
                strInClause += s + ",";
            }

            string strInCbClause = "";
            cbNotifies.Clear();
            foreach (string s in cbNotifies2)
            {
                strInCbClause += s + ",";
            }

            // Returns each followed panel with at least one entry from the last day that this user
            // has not marked and that this panel did not write as this user.
            using (var c = DbFactory.GetCommand("select panel_name " +
                    "from  iksys.refresh_panel " +
                    "where  not session_user=any(string_to_array(refresher,',') )  " +
                    " and EXTRACT(DAY FROM now()- time_stamp ) <1 " +
                    " and  panel_name = any ( string_to_array(:c_panel,',') ) " +
                    " and  not ( panel_name=:myPanel and user_name=session_user ) group by panel_name"))
            {
                c.Parameters.Add(DbFactory.GetDataParameter("c_panel", strInClause));
                c.Parameters.Add(DbFactory.GetDataParameter("myPanel", panel.Name));
                try
                {
                    using (var r = c.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            notifies.Add(r[0].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu  iksys.refresh_panel", true);
                }
                finally { c.Parameters.Clear(); }
            }



            // For combos, an entry counts when this user appears neither in refresher nor with
            // this panel's token in cb_refresher; the panel's own writes are not excluded here.
            using (var c = DbFactory.GetCommand("select panel_name " +
                    "from  iksys.refresh_panel " +
                    "where not session_user=any(string_to_array(refresher,',') )  " +
                    " and not (:myPanel||'_'||session_user) = any(string_to_array(coalesce(cb_refresher,''),',')) " +
                    " and EXTRACT(DAY FROM now()- time_stamp ) <1 " +
                    " and  panel_name = any ( string_to_array(:c_panel,',') ) group by panel_name"))
            {
                c.Parameters.Add(DbFactory.GetDataParameter("c_panel", strInCbClause));
                c.Parameters.Add(DbFactory.GetDataParameter("myPanel", this.panel.Name));
                try
                {
                    using (var r = c.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            cbNotifies.Add(r[0].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu  iksys.refresh_panel", true);
                }
                finally { c.Parameters.Clear(); }
            }


            // comboOnly skips row events and marking, so those entries stay pending for a later
            // full call.
            if (notifies != null && notifies.Count > 0 && !comboOnly)
            {
                foreach (string s in notifies)
                {
                    string strDel = "SELECT row_id FROM iksys.refresh_panel " +
                                    "WHERE  not ( panel_name=:myPanel and user_name=session_user ) " +
                                            "AND op = 'D' AND not session_user=any(string_to_array(refresher,',') ) " +
                                            " AND EXTRACT(DAY FROM now()- time_stamp ) <1 " +
                                          "AND panel_name=:notifyPanel";

                    var rowIds = new List<long>();

                    using (var c = DbFactory.GetCommand(strDel))
                    {
                        c.Parameters.Add(DbFactory.GetDataParameter("myPanel", this.panel.Name));
                        c.Parameters.Add(DbFactory.GetDataParameter("notifyPanel", s));
                        using (var r = c.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                // The cast requires row_id to be read as a long; errors in this
                                // loop are not caught here and reach the caller.
                                long rowId = (long)r["row_id"];
                                rowIds.Add(rowId);
                            }
                        }
                    }

                    if (rowIds.Any())
                        OnRowsDeleted?.Invoke(rowIds);

                    string strInsert = "SELECT row_id FROM iksys.refresh_panel " +
                                       "WHERE  not ( panel_name=:myPanel and user_name=session_user ) " +
                                                "AND op <> 'D' AND not session_user=any(string_to_array(refresher,',') ) " +
                                                " AND EXTRACT(DAY FROM now()- time_stamp ) <1 " +
                                              "AND panel_name=:notifyPanel";

                    // Every operation other than 'D' is reported as a change.
                    rowIds = new List<long>();

                    using (var c = DbFactory.GetCommand(strInsert))
                    {
                        c.Parameters.Add(DbFactory.GetDataParameter("myPanel", this.panel.Name));
                        c.Parameters.Add(DbFactory.GetDataParameter("notifyPanel", s));
                        using (var r = c.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                long rowId = (long)r["row_id"];
                                rowIds.Add(rowId);
                            }
                        }
                    }

                    if (rowIds.Any())
                        OnRowsChanged?.Invoke(rowIds);

                    // Marked only after both events ran, so an exception in a handler leaves the
                    // entries pending.
                    SetRefreshesDone(s);
                }
                notifies.Clear();
            }

            if (cbNotifies != null && cbNotifies.Count > 0)
            {
                List<string> cbsSetDone = new List<string>();

                foreach (var col in panel.PanelParams.Columns)
                {
                    // Only columns of these three classes have combo data that is reloaded here.
                    if (col.Value.ClassName == "Kropki" || col.Value.ClassName == "ComboBox" || col.Value.ClassName == "KontrPerso")
                    {
                        foreach (string s in cbNotifies)
                        {
                            // The column's RefreshReceive is also tested as a substring.
                            if (col.Value.RefreshReceive.Contains(s))
                            {
                                // GridEdit "G" columns live in the grid, whose column style is
                                // reloaded; other columns are bound controls, and only a MyTextBox
                                // among them is reloaded.
                                if (col.Value.GridEdit == "G")
                                {
                                    GridStyleInfo st = panel.Grid.GetColStyleInfo(col.Value.MappingName);
                                    Eden.Src.Gui.Dict.SetDataColHelper.SetDataCol(col.Value.CbSelect, panel, st, col.Value.MappingName, panel.Name, null);
                                    // cbsSetDone marks each notifying panel once per call even
                                    // when several columns depend on it; a panel whose columns
                                    // reload nothing stays unmarked and is found again on the next
                                    // call.
                                    if (!cbsSetDone.Contains(s))
                                    {
                                        cbsSetDone.Add(s);
                                        SetCbRefreshesDone(s);
                                    }
                                }
                                else
                                {
                                    Eden.Src.Gui.IEdenBindable cu;
                                    if (panel.BindedControls != null && panel.BindedControls.TryGetValue(col.Value.MappingName, out cu))
                                    {
                                        MyTextBox mk = cu as MyTextBox;
                                        if (mk != null)
                                        {                                            
                                            mk.SetDataCombo(col.Value.CbSelect);
                                            if (!cbsSetDone.Contains(s))
                                            {
                                                cbsSetDone.Add(s);
                                                SetCbRefreshesDone(s);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                cbNotifies.Clear();
            }
        }

        /// <summary>
        /// Removing a new delegate for the same method and instance detaches the one added in the
        /// constructor, because delegates with equal target and method compare equal.
        /// </summary>
        public void Dispose()
        {
            ((Npgsql.NpgsqlConnection)DbFactory.CurrConn).Notification -= new Npgsql.NotificationEventHandler(this.MyControlPanelNotification);
        }
    }
}
