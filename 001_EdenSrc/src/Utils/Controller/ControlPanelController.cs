/*
 * Runs the editing life cycle of one data panel. It decides whether a record may be added, edited
 * or deleted, runs the panel's numbered script routines at fixed points, and raises events around
 * each step. Row data, sorting and binding go through a data controller, while row locking and
 * change notices for other panels go through lock and notify controllers created in the
 * constructor. IsEdit and IsNew are the shared state: BeginEdit or AddNew set them, Save or
 * CancelEdit clear them, and navigation, column sorting and deleting are refused while IsEdit
 * holds. Before each veto point the code calls DodajZmienna("result", true), runs a routine, and
 * then reads the runtime's Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils.DataSource;
using Npgsql;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Utils.Controller
{
    /// <summary>
    /// Logika panelu z danymi
    /// </summary>
    public class ControlPanelController : IDisposable
    {
        /// <summary>
        /// The panel whose grid, bound controls and form this controller drives. It is also passed
        /// twice to AlgorRuntimeFactory.Create as the host of the script runtime.
        /// </summary>
        private readonly MyControlPanel panel;
        /// <summary>
        /// Supplies the column definitions, keyed by mapping name, the AvAlgor flag, VarCtrl flags
        /// and the starting insert, update and delete permissions.
        /// </summary>
        private readonly PanelParams panelParams;
        private readonly ControlPanelAlgorController controlPanelAlgorController;
        /// <summary>
        /// Everything about rows goes through here: position, values, add, delete, save, sort,
        /// filters and the binding source.
        /// </summary>
        private readonly ControlPanelDataController  controlPanelDataController;
        public ControlPanelCountersController ControlPanelCountersController { get; }
        public ControlPanelLockController ControlPanelLockController { get; }
        public ControlPanelNotifyController ControlPanelNotifyController { get; }

        public event Action<MyControlPanel> IsEditChanged;
        public event Action OnBeforeAddNew;
        public event Action OnAfterAddNew;
        public event Action OnFinishedAddNew;
        public event Action OnBeforeBeginEdit;
        public event Action OnBeforeCancelEdit;
        public event Action OnAfterCancelEdit;
        public event Action OnBeforeDelete;
        public event Action OnAfterDelete;
        public event Action<object, CancelEventArgs> OnBeforeSave;
        public event Action OnSave;
        public event Action OnAfterSave;
        public event Action OnSavingFinished;
        public event Action OnSavingFailed;
        public event Action OnEndEdit;
        public event Action BindingResumed;
        public event Action BindingSuspended;
        public event Action CurrentRecordReloaded;
        public event Action MasterRecordMoved;
        public event EventHandler PositionChanged;

        /// <summary>
        /// Set in AddNew before the row is created. It is cleared only in OnIsEditChanged, and only
        /// when IsEditChanged has a subscriber.
        /// </summary>
        public bool BeforeAddNew { get; private set; }
        /// <summary>
        /// EnableInsert, EnableUpdate and EnableDelete start from panelParams and can be replaced
        /// by SetEditPermissions. They gate CanAddNew, CanBeginEdit and CanDelete.
        /// </summary>
        public bool EnableInsert { get; private set; }
        public bool EnableUpdate { get; private set; }
        public bool EnableDelete { get; private set; }
        /// <summary>
        /// True only between a successful AddNew and the next Save or CancelEdit. While it holds,
        /// GetPreviousValue returns DBNull, and Save uses it to pick an 'I' or a 'U' notification.
        /// </summary>
        public bool IsNew { get; private set; }
        public bool IsEdit { get; private set; }
        /// <summary>
        /// Makes SuspendBinding and ResumeBinding act only once per state change. While it is true,
        /// RunAlgorAv runs nothing.
        /// </summary>
        public bool IsBindingSuspended { get; private set; }
        /// <summary>
        /// Current sort as mapping name to direction. SortColumn(string) leaves exactly one entry,
        /// while the data controller's sort callback can load several.
        /// </summary>
        private readonly IDictionary<string, ListSortDirection> currentSort = new Dictionary<string, ListSortDirection>();
        /// <summary>
        /// Last "id|routine" key seen by RunAlgorAv. It lets routine 3 be skipped when it repeats
        /// for the same row with no other routine run in between.
        /// </summary>
        private string myIdAlg = "";
        // Set while the panel is first built, until its routine 0 has run: routine 3 waits for it.
        internal bool Av0Pending;

        public ControlPanelController(MyControlPanel panel, PanelParams panelParams)
        {
            this.panel = panel;
            this.panelParams = panelParams;

            ControlPanelCountersController = new ControlPanelCountersController();
            // The script runtime is built on the panel, and the AvAlgor flag is passed along with
            // it.
            controlPanelAlgorController = new ControlPanelAlgorController(panelParams.AvAlgor, AlgorRuntimeFactory.Create(panel, panel));
            // The data controller gets this controller and the sort handler at construction, and
            // the same handler is also subscribed to its OnSortChanged just below.
            controlPanelDataController = new ControlPanelDataController(this, panel, panelParams, ControlPanelDataControllerOnSortChanged);
            ControlPanelLockController = new ControlPanelLockController(panel);
            ControlPanelNotifyController = new ControlPanelNotifyController(panel);

            EnableInsert = panelParams.EnableInsert;
            EnableUpdate = panelParams.EnableUpdate;
            EnableDelete = panelParams.EnableDelete;

            // These five subscriptions are the exact set that Dispose removes.
            controlPanelDataController.OnRowDeleted += ControlPanelDataControllerOnRowDeleted;
            controlPanelDataController.OnSortChanged += ControlPanelDataControllerOnSortChanged;
            controlPanelDataController.PositionChanged += ControlPanelDataControllerPositionChanged;
            ControlPanelNotifyController.OnRowsChanged += ControlPanelNotifyControllerOnRowsChanged;
            ControlPanelNotifyController.OnRowsDeleted += ControlPanelNotifyControllerOnRowsDeleted;
        }

        /// <summary>
        /// Notifies listeners with the panel. BeforeAddNew is reset inside the null check, so with
        /// no subscriber it stays as it was.
        /// </summary>
        private void OnIsEditChanged()
        {
            if (IsEditChanged != null)
            {
                IsEditChanged(panel);
                BeforeAddNew = false;
            }
        }

        /// <summary>
        /// A record being added has no earlier stored value, so it answers DBNull instead of asking
        /// the data controller.
        /// </summary>
        public object GetPreviousValue(string mappingName)
        {
            return IsNew ? DBNull.Value : controlPanelDataController.GetPreviousValue(mappingName);
        }

        /// <summary>
        /// The row lock is taken before the data controller enters edit, so other users see the
        /// lock first. IsEdit is set before IsEditChanged is raised, and routine 26 runs last so
        /// that it sees edit mode.
        /// </summary>
        public void BeginEdit()
        {
            if(!CanBeginEdit())
                return;

            ControlPanelLockController.LockRow();
            controlPanelDataController.BeginEdit();
            if(OnBeforeBeginEdit != null) OnBeforeBeginEdit();
            IsEdit = true;
            OnIsEditChanged();
            RunAlgorAv(26);
        }

        /// <summary>
        /// Refuses edit when the panel is blocked (unless AnyUser is set), when updates are off,
        /// when already editing, or when there are no rows. It also refuses when the row is locked
        /// by a user whose real name differs from the current user's. It then processes pending
        /// notifications for this panel and its master, and finally lets routine 6 veto.
        /// </summary>
        private bool CanBeginEdit()
        {
            if (ControlPanelLockController.Blokada && !panel.AnyUser)
                return false;
            if (!EnableUpdate || IsEdit || controlPanelDataController.Count < 1)
                return false;

            if (panelParams.Columns.ContainsKey("id") && ControlPanelLockController.IsRowLocked())
            {
                string user = ControlPanelLockController.GetRowLocker();
                if (user != UserDataProvider.UserRealName)
                {
                    Messages.ShowMessage("Bieżący rekord jest zablokowany do edycji przez użytkownika " + user, "Blokada rekordu");
                    return false;
                }
            }
            ControlPanelNotifyController.ProcessNotification();
            panel.SpecMasterPanel?.ControlPanelController.ControlPanelNotifyController.ProcessNotification(true);
            // The notifications processed just above can remove rows, so the row count is checked
            // again before the routine runs.
            if (controlPanelDataController.Count < 1)
                return false;

            // Result is preset to true, so a routine that never sets it allows the edit.
            controlPanelAlgorController.Algor.DodajZmienna("result", true);
            RunAlgorAv(6);
            if (!controlPanelAlgorController.Algor.Result)
                return false;
            return true;
        }

        /// <summary>
        /// Any exception during the checks counts as refusal. A detail panel needs at least one row
        /// in its master, except the panel named HELPPANEL, and the panel needs a data source.
        /// Pending notifications are processed before routine 4 gets its veto.
        /// </summary>
        private bool CanAddNew()
        {
            try
            {
                if (ControlPanelLockController.Blokada && !panel.AnyUser)
                    return false;

                if (!EnableInsert || IsEdit)
                    return false;

                if (panel.IsSpec && panel.SpecMasterPanel.ControlPanelController.Count < 1 && panel.Name != "HELPPANEL")
                    return false;
                if (!HasDataSource)
                    return false;
                ControlPanelNotifyController.ProcessNotification();
                panel.SpecMasterPanel?.ControlPanelController.ControlPanelNotifyController.ProcessNotification(true);
                controlPanelAlgorController.Algor.DodajZmienna("result", true);
                RunAlgorAv(4);
                if (!controlPanelAlgorController.Algor.Result)
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// With source -1, new values come from the columns' DefFun defaults; with a non-negative
        /// source, they are copied from the row at that position, as CopyRecord does. The order is:
        /// create the row, fill its values, clear child panels, snapshot it with CopyOldRecord,
        /// enter edit as new, run routine 5, then refresh the controls and start cell editing.
        /// </summary>
        public void AddNew(int source = -1)
        {
            // Marks how far AddNew got; the letter is shown in parentheses in the error message.
            var step = 'A';
            try
            {
                if(!CanAddNew())
                    return;

                if (OnBeforeAddNew != null) OnBeforeAddNew();
                BeforeAddNew = true;
                step = 'B';
                var nowy = controlPanelDataController.AddNew();
                if (OnAfterAddNew != null) OnAfterAddNew();
                step = 'D';
                FillDefaultValuesForNewRecord(source, nowy);
                panel.ClearDataInSpecChildPanels();
                step = 'E';
                controlPanelDataController.CopyOldRecord(nowy);
                IsEdit = true;
                IsNew = true;
                step = 'F';
                OnIsEditChanged();
                step = 'G';
                RunAlgorAv(5);
                // Re-reads the first binding of every bound control, so values set by the defaults
                // or by routine 5 appear in the controls.
                panel.BindedControls?.Values.ToList().ForEach(x => x.DataBindings[0].ReadValue());
                step = 'H';
                // Puts the grid's current cell into edit mode, so typing can start on the new row.
                panel.Grid?.BeginEditInCurrentCell();
                step = 'I';
                if (OnFinishedAddNew != null) OnFinishedAddNew();
            }
            catch (Exception ex)
            {
                // Any failure rolls the insert back through CancelEdit. CancelEdit does nothing
                // unless IsEdit was already set, which happens only after stage 'E', so a row
                // added before that is cancelled in the data controller directly.
                if (!IsEdit && step >= 'D')
                    controlPanelDataController.CancelEdit();
                CancelEdit();
                // The message includes the step letter, the exception message and the stack trace.
                Messages.ShowError(String.Format("Rekord nie może zostać dodany  ({0})\n{1}\n{2}", step, ex.Message, ex.StackTrace), "Komunikat", ex.Message, true);
            }
        }

        /// <summary>
        /// With source below zero, each column with a non-empty DefFun gets a strategy from the
        /// factory, and all of them share one parameter list. Otherwise, one copy strategy fills
        /// the new row from the row at source.
        /// </summary>
        private void FillDefaultValuesForNewRecord(int source, IGridDataSourceRow nowy)
        {
            PanelParams pp = panelParams;
            List<IDbDataParameter> dbPars = new List<IDbDataParameter>();

            if (source < 0)
                pp.Columns.Values.Where(x => !string.IsNullOrEmpty(x.DefFun)).ToList().ForEach(x =>
                    ControlPanelControllerNewRecordDefaultValueStrategyFactory.Create(x).Execute(nowy, panel, dbPars));
            else
                CopyRecordControlPanelControllerNewRecordDefaultValueStrategy.Create(controlPanelDataController)
                    .Execute(nowy, source, panel);
        }

        /// <summary>
        /// Does nothing outside edit. Routine 7 runs while IsEdit is still true, and IsEdit is
        /// cleared before the data controller cancels. The cancel and its two events happen only
        /// when rows exist. Routine 8 and CopyOldRecordF11 run after the state is fully reset.
        /// </summary>
        public void CancelEdit()
        {
            if (!IsEdit)
                return;
            ControlPanelLockController.UnlockRow();
            RunAlgorAv(7);
            IsEdit = false;
            if (Count > 0)
            {
                if (OnBeforeCancelEdit != null)
                    OnBeforeCancelEdit();

                controlPanelDataController.CancelEdit();

                if (OnAfterCancelEdit != null)
                    OnAfterCancelEdit();
            }

            IsNew = false;
            OnIsEditChanged();
            RunAlgorAv(8);
            controlPanelDataController.CopyOldRecordF11();
        }

        /// <summary>
        /// Duplicates the current row by passing its position to AddNew as the source. Ignored
        /// while editing.
        /// </summary>
        public void CopyRecord()
        {
            if (IsEdit) return;
            var position = controlPanelDataController.Position;
            AddNew(position);
        }

        /// <summary>
        /// A position at or past Count gives DBNull. For example, with 3 rows, position 3 gives
        /// DBNull, while position 2 reads the last row.
        /// </summary>
        public object GetCellValue(int position, string mappingName)
        {
            return position >= Count ? DBNull.Value : controlPanelDataController.GetFieldValue(position, mappingName);
        }
        /// <summary>
        /// Columns with VarCtrl 101 or an f_ prefix may be missing from the data source, and then
        /// they read as DBNull. Outside edit the stored row value is returned. During edit, the
        /// bound control's live property, found by reflection from BindableProperty, is used first,
        /// then the grid cell, then the row. Null becomes DBNull.
        /// </summary>
        public object GetCellValue(string mappingName)
        {
            ColumnParams cp;
            if (panelParams.Columns.TryGetValue(mappingName, out cp) && (cp.VarCtrl == 101 || mappingName.StartsWith("f_")))
            {
                if (!controlPanelDataController.HasColumn(mappingName))
                    return DBNull.Value;
            }
            if(!IsEdit)
                return controlPanelDataController.GetCurrentRowFieldValue(mappingName) ?? DBNull.Value;

            IEdenBindable ctrl;
            if (panel.BindedControls != null && panel.BindedControls.TryGetValue(mappingName, out ctrl))
                return ctrl.GetType().GetProperty(ctrl.BindableProperty)?.GetValue(ctrl, null) ?? DBNull.Value;
            object val;
            if (panel.Grid != null && panel.Grid.GetCellValue(mappingName, out val))
                return val;

            return controlPanelDataController.GetCurrentRowFieldValue(mappingName) ?? DBNull.Value;
        }
        public void SetCellValue(string mappingName, object value)
        {
            // Jeśli przypisujemy wart nowe dla id, to tak jakby nic nie przypisujemy w ogóle.
            if (mappingName.ToLower() == "id") return;

            // Writes are accepted only during edit; otherwise a message is shown and nothing
            // changes.
            if (!IsEdit)
            {
                Messages.ShowMessage("Musze byc w edycji! ControlPanel.SetCellValue");
                return;
            }
            // Writing DBNull over a value that already reads as DBNull is skipped, so no binding
            // or grid work happens.
            if (value == DBNull.Value && GetCellValue(mappingName) == DBNull.Value)
                return;

            IEdenBindable ctrl;
            // For a bound control, the row is written first and the binding is then re-read, so
            // the control shows the new value.
            if (panel.BindedControls != null && panel.BindedControls.TryGetValue(mappingName, out ctrl))
            {
                controlPanelDataController.SetCurrectRowFieldValue(mappingName, value);
                ((Control)ctrl).DataBindings[0].ReadValue();
                return;
            }
            // If the grid does not take the value, it is written straight into the current row,
            // when there is one.
            if (panel.Grid != null && panel.Grid.SetCellValue(mappingName, value))
                return;

            if(controlPanelDataController.Current != null)
                controlPanelDataController.SetCurrectRowFieldValue(mappingName, value);
        }
        /// <summary>
        /// The count is the number of selected grid positions, and 0 means the current record.
        /// Routine 11 and the lock check run here only when there is no grid or no selection; with
        /// a selection they run per row afterwards. Routine 28 gets its veto only after the user
        /// confirms.
        /// </summary>
        private bool CanDelete(int count)
        {
            if (!EnableDelete || IsEdit)
                return false;
            if (ControlPanelLockController.Blokada && !panel.AnyUser)
                return false;

            if (controlPanelDataController.Count < 1)
                return false;
            if (panel.Grid == null || panel.Grid.Selections.Count <= 0)
            {
                controlPanelAlgorController.Algor.DodajZmienna("result", true);
                RunAlgorAv(11);
                if (!controlPanelAlgorController.Algor.Result)
                    return false;

                if (ControlPanelLockController.IsRowLocked())
                {
                    Messages.ShowMessage("Bieżący rekord jest zablokowany do edycji przez użytkownika " + ControlPanelLockController.GetRowLocker(), "Blokada rekordu");
                    return false;
                }
            }

            string capt;
            // Picks the Polish noun form for the prompt. For example, count 1 gives the singular,
            // counts 2 to 4 give "3 zaznaczone rekordy", and 5 or more give "zaznaczonych
            // rekordów".
            switch (count)
            {
                case 0:
                    capt = "bieżący rekord";
                    break;
                case 1:
                    capt = "1 zaznaczony rekord";
                    break;
                case 2:
                case 3:
                case 4:
                    capt = string.Format("{0} zaznaczone rekordy", count);
                    break;
                default:
                    capt = string.Format("{0} zaznaczonych rekordów", count);
                    break;
            }
            if (Messages.ShowMessage("Czy na pewno chcesz usunąć " + capt + "?", "Potwierdź", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;

            controlPanelAlgorController.Algor.DodajZmienna("result", true);
            RunAlgorAv(28);
            if (!controlPanelAlgorController.Algor.Result)
                return false;

            return true;
        }

        /// <summary>
        /// Moves the grid's current cell to the row first, so routine 11 and the lock check see
        /// that row. The current cell is left on the last row checked.
        /// </summary>
        private bool CanDeleteSelectedRowAtPostion(int position)
        {
            panel.Grid.MoveCurrentCellToPosition(position);
            controlPanelAlgorController.Algor.DodajZmienna("result", true);
            RunAlgorAv(11);
            if (!controlPanelAlgorController.Algor.Result)
                return false;

            if (ControlPanelLockController.IsRowLocked())
            {
                Messages.ShowMessage("Bieżący rekord jest zablokowany do edycji przez użytkownika " + ControlPanelLockController.GetRowLocker(),
                    "Blokada rekordu");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes rows from the loaded data by id only. No permission check, routine, confirmation
        /// or event is involved.
        /// </summary>
        public void DeleteGridRow(params long[] id)
        {
            controlPanelDataController.DeleteRowsInDatasource(id);
        }

        /// <summary>
        /// Without a grid the position list is empty, so the current row is deleted. With a
        /// selection, only the positions that pass the per-row checks are deleted, and if none
        /// pass, the "no record deleted" message follows. Routine 12 and OnAfterDelete run even
        /// after an error or a deletion of zero rows.
        /// </summary>
        public void Delete()
        {
            IList<int> positions = panel.Grid == null ? new List<int>() : panel.Grid.GetSelectedPositions();
            if (!CanDelete(positions.Count))
                return;

            int[] pos = positions.Where(CanDeleteSelectedRowAtPostion).ToArray();

            if(OnBeforeDelete != null) OnBeforeDelete();
            try
            {
                if ((positions.Any() ? controlPanelDataController.DeleteAtPositions(pos) : controlPanelDataController.DeleteAtCurrentPosition()) == 0)
                {
                    Messages.ShowError("Żaden rekord nie został usunięty.", "Komunikat", true);
                }
            }
            catch (Exception e)
            {
                Messages.ShowError("Błąd podczas usuwania rekordów", e, true);
            }
            RunAlgorAv(12);
            if (OnAfterDelete != null) OnAfterDelete();
        }

        /// <summary>
        /// Each deleted row id is passed on as a 'D' notification, so other panels can drop the
        /// row.
        /// </summary>
        private void ControlPanelDataControllerOnRowDeleted(long id)
        {
            ControlPanelNotifyController.Notify('D', id);
        }

        /// <summary>
        /// Does nothing outside edit. OnBeforeSave can cancel, validation failure refreshes the
        /// grid, and routine 9 can veto. Field values are then pushed into the row before the data
        /// controller saves. For the panel named DR02DXA the data save is skipped, but the state
        /// still changes as if it were saved.
        /// </summary>
        public void Save(object sender)
        {
            if(!IsEdit) return;
            var args = new CancelEventArgs();
            if (OnBeforeSave != null)
                OnBeforeSave(sender, args);

            if (args.Cancel)
                return;

            if (!MyValidate())
            {
                panel.Grid?.Refresh();
                return;
            }
            controlPanelAlgorController.Algor.DodajZmienna("result", true);
            RunAlgorAv(9);
            if (!controlPanelAlgorController.Algor.Result)
                return;
            panel.ValidateNotNullOnSave();

            panel.Grid?.FixTimeSpanColumnBeforeSave();

            // Form validation is skipped for the panel named DR01BS.
            if (panel.Name != "DR01BS")
                panel.Validate();
            // Mono's Validate does nothing: the form field holding the focus (a click on the strip leaves it there) writes its value.
            foreach (var field in panel.BindedControls?.Values.OfType<Control>().Where(c => c.ContainsFocus) ?? Enumerable.Empty<Control>())
                foreach (Binding binding in field.DataBindings) binding.WriteValue();
            // This must run while IsEdit is still true, because SetCellValue refuses writes
            // outside edit.
            ClearZleprColumn();
            if (OnEndEdit != null) OnEndEdit();
            // Captured before IsNew is cleared, so the notification below can still tell an insert
            // ('I') from an update ('U').
            bool wasnew = IsNew;

            panel.Grid?.Binder.SuspendBinding();

            if (controlPanelDataController.HasChanges)
            {
                // On failure, IsEdit is false only while OnSavingFailed runs and is then restored.
                // The method returns with the row still locked and the post-save steps skipped.
                try
                {
                    if (panel.Name != "DR02DXA")
                        controlPanelDataController.Save();

                    IsEdit = false;
                    IsNew = false;
                    if (OnSavingFinished != null) OnSavingFinished();
                    OnIsEditChanged();
                }
                catch (Exception)
                {
                    IsEdit = false;
                    if (OnSavingFailed != null) OnSavingFailed();
                    IsEdit = true;
                    return;
                }
            }
            else
            {
                panel.Grid?.EndUpdate();
                IsEdit = false;
                IsNew = false;
                OnIsEditChanged();
            }



            // After either outcome, the old-record snapshot is refreshed and the row unlocked.
            // Then OnSave fires, routine 10 runs, keySave is reset to an empty string, and the
            // change is announced and notifications are processed before OnAfterSave.
            controlPanelDataController.CopyOldRecordF11();
            ControlPanelLockController.UnlockRow();
            if (OnSave != null) OnSave();
            RunAlgorAv(10);
            controlPanelAlgorController.Algor.DodajZmienna("keySave", "");
            ControlPanelNotifyController.Notify(wasnew ? 'I' : 'U');
            ControlPanelNotifyController.ProcessNotification();

            if (OnAfterSave != null) OnAfterSave();
        }

        /// <summary>
        /// When the panel has both columns, and id_kontr_perso is empty while zlepr still holds a
        /// value, zlepr is cleared before the row is written.
        /// </summary>
        private void ClearZleprColumn()
        {
            if (panelParams.Columns.ContainsKey("id_kontr_perso")
                && panelParams.Columns.ContainsKey("zlepr")
                && GetCellValue("id_kontr_perso") == DBNull.Value
                && GetCellValue("zlepr") != DBNull.Value)
            {
                SetCellValue("zlepr", DBNull.Value);
            }
        }

        /// <summary>
        /// Removes the five handlers added in the constructor, then disposes only the notify and
        /// data controllers.
        /// </summary>
        public void Dispose()
        {
            ControlPanelNotifyController.OnRowsChanged -= ControlPanelNotifyControllerOnRowsChanged;
            ControlPanelNotifyController.OnRowsDeleted -= ControlPanelNotifyControllerOnRowsDeleted;
            controlPanelDataController.PositionChanged -= ControlPanelDataControllerPositionChanged;
            controlPanelDataController.OnSortChanged -= ControlPanelDataControllerOnSortChanged;
            controlPanelDataController.OnRowDeleted -= ControlPanelDataControllerOnRowDeleted;
            ControlPanelNotifyController.Dispose();
            controlPanelDataController.Dispose();
        }

        /// <summary>
        /// Sets IsValidating for the whole run, and the finally block resets it. The grid is
        /// validated first, then bound controls that are already invalid are validated again, then
        /// the current cell edit is ended. Columns with ValType 1 or 3 are checked last, in the
        /// grid for GridEdit "G" and in their control for "E". The horizontal scroll position is
        /// restored only on success.
        /// </summary>
        public bool MyValidate()
        {
            panel.IsValidating = true;
            var pos = panel.Grid?.HScrollBar.Value ?? -1;
            try
            {
                if (panel.Grid != null)
                {
                    if (!panel.Grid.MyValidate())
                        return false;

                }
                // Any bound control already marked invalid is validated once more, and it stops
                // the save only if it stays invalid.
                foreach (var bctrl in panel.BindedControls)
                {
                    var ctrl = bctrl.Value as IEdenValidable;
                    if (ctrl != null && !ctrl.IsValid)
                    {
                        ctrl.MyValidate();
                        if (!ctrl.IsValid)
                            return false;
                    }
                }

                int colIndex = -1;
                if (panel.Grid != null)
                {
                    // A cell whose text its field cannot take (refused with its message, as by Tab) stops the save.
                    if (!panel.Grid.CurrentCell.EndEdit())
                        return false;
                    // From here on, every exit sends the same message to the grid with 1 after the
                    // 0 sent here, and invalidates the grid.
                    panel.Grid.BeginUpdate();
                    NativeMethods.SendMessage(panel.Grid.Handle, 0xB, 0, 0);
                    colIndex = panel.Grid.CurrentCell.ColIndex;
                }
                foreach (var columnGrp in panel.PanelParams.Columns.Where(x => x.Value.ValType == 1
                    || x.Value.ValType == 3))
                {
                    var cp = columnGrp.Value;
                    if (cp.GridEdit == "G" && panel.Grid != null && !panel.Grid.MyValidateColumn(cp.MappingName))
                    {
                        NativeMethods.SendMessage(panel.Grid.Handle, 0xB, 1, 0);
                        panel.Grid.Invalidate();
                        panel.Grid.EndUpdate();
                        return false;
                    }
                    if (cp.GridEdit == "E")
                    {
                        // The indexer throws when an "E" column has no bound control; the catch
                        // below turns that into an error message and false.
                        var ctrl = panel.BindedControls[columnGrp.Value.MappingName] as IEdenValidable;
                        if (ctrl != null && ctrl.Visible)
                        {
                            ctrl.MyValidate();
                            if (!ctrl.IsValid)
                            {
                                if (panel.Grid != null)
                                {
                                    NativeMethods.SendMessage(panel.Grid.Handle, 0xB, 1, 0);
                                    panel.Grid.Invalidate();
                                    panel.Grid.EndUpdate();
                                    panel.Grid.CurrentCell.BeginEdit();
                                    panel.Grid.RefreshCurrentRow();
                                }
                                return false;
                            }
                        }
                    }
                }
                if (panel.Grid != null)
                {
                    // Returns the current cell to the column it was in before the column checks,
                    // keeping its current row.
                    if (colIndex > 0)
                        panel.Grid.CurrentCell.MoveTo(panel.Grid.CurrentCell.RowIndex, colIndex);

                    NativeMethods.SendMessage(panel.Grid.Handle, 0xB, 1, 0);
                    panel.Grid.Invalidate();
                    panel.Grid.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                if (panel.Grid != null)
                {
                    NativeMethods.SendMessage(panel.Grid.Handle, 0xB, 1, 0);
                    panel.Grid.Invalidate();
                }
                Messages.ShowError("Błąd walidacji przy zapisie", ex, true);
                return false;
            }
            finally
            {
                panel.IsValidating = false;
            }
            if (pos > -1 && panel.Grid != null)
                panel.Grid.HScrollBar.Value = pos;
            return true;
        }

        /// <summary>
        /// Uses the grid without a null check. The binder edit is ended, the record is reloaded by
        /// id, the grid moves to the last row, and binder and cell editing restart, all inside one
        /// BeginUpdate/EndUpdate pair.
        /// </summary>
        public void RefreshRecordKorekta(long id)
        {
            panel.Grid.BeginUpdate();
            panel.Grid.Binder.EndEdit();
            controlPanelDataController.RefreshRecordKorekta(id);
            panel.Grid.MoveCurrentCellToLastRow();
            panel.Grid.Binder.BeginEdit();
            panel.Grid.CurrentCell.BeginEdit();
            panel.Grid.EndUpdate();
        }

        public void RefreshRecord(params long[] ids)
        {
            controlPanelDataController.RefreshRecord(ids);
        }

        /// <summary>
        /// CurrentRecordReloaded is raised only when the data controller reports that it reloaded
        /// the row.
        /// </summary>
        public void GetCurrentRec()
        {
            bool refresh = controlPanelDataController.GetCurrentRec();
            if (refresh && CurrentRecordReloaded != null) CurrentRecordReloaded();
        }

        /// <summary>
        /// Clears every binding on the bound controls and blanks the status strip's cell value
        /// text. Calling it again while already suspended does nothing.
        /// </summary>
        public void SuspendBinding()
        {
            if (IsBindingSuspended)
                return;
            IsBindingSuspended = true;
            panel.BindedControls.ToList().ForEach(x => x.Value.DataBindings.Clear());
            panel.MyForm.StatusStip.CellValue.Text = string.Empty;

            if (BindingSuspended != null)
                BindingSuspended();
        }

        /// <summary>
        /// The flag is cleared before the bindings are restored, because RunAlgorAv skips
        /// everything while bindings are suspended and routine 3 must run here. Keys starting with
        /// 'T' get no binding. The others bind to the data controller's binding source with
        /// formatting on and updates on property change.
        /// </summary>
        public void ResumeBinding()
        {
            if (!IsBindingSuspended)
                return;
            IsBindingSuspended = false;
            foreach (var bctrl in panel.BindedControls)
            {
                if (bctrl.Key[0]!='T')
                bctrl.Value.AddBinding(controlPanelDataController.GetBindingSource(), bctrl.Key, true,
                    DataSourceUpdateMode.OnPropertyChanged);
            }
            RunAlgorAv(3);
            if (BindingResumed != null)
                BindingResumed();
        }

        /// <summary>
        /// All four moves are refused while editing. Each scrolls the grid, moves the data
        /// position, and then calls RegexSaveAllIdFields on the form for this panel.
        /// </summary>
        public void FirstRecord()
        {
            if (IsEdit)
                return;
            panel.Grid?.SetTopRow(1);
            controlPanelDataController.MoveFirst();
            panel.MyForm.RegexSaveAllIdFields(panel);
        }

        public void LastRecord()
        {
            if (IsEdit)
                return;
            panel.Grid?.SetTopRow(controlPanelDataController.Count - 1);
            controlPanelDataController.MoveLast();
            panel.Grid?.ScrollCellInView(controlPanelDataController.Count, 0);
            panel.MyForm.RegexSaveAllIdFields(panel);
        }

        public void PrevRecord()
        {
            if (IsEdit)
                return;
            // The grid's top row is moved up only when the current row index is above 1.
            if (panel.Grid != null && panel.Grid.CurrentCell.RowIndex > 1)
                panel.Grid.SetTopRow(panel.Grid.CurrentCell.RowIndex - 1);
            controlPanelDataController.MovePrevious();
            panel.MyForm.RegexSaveAllIdFields(panel);
        }

        public void NextRecord()
        {
            if (IsEdit)
                return;
            if (panel.Grid != null && panel.Grid.CurrentCell.RowIndex < controlPanelDataController.Count - 1)
                panel.Grid.SetTopRow(panel.Grid.CurrentCell.RowIndex + 1);
            controlPanelDataController.MoveNext();
            panel.MyForm.RegexSaveAllIdFields(panel);
        }
        public void PrevMasterRecord()
        {
            MoveMasterRecodrd(-1);
        }

        public void NextMasterRecord()
        {
            MoveMasterRecodrd(1);
        }

        /// <summary>
        /// Moves this detail panel's master one row by direction, but only when this panel has
        /// focus and neither panel is editing. For example, master position 4 and direction -1 read
        /// the id at position 3; with no id there, nothing happens. The id is saved as ":master_id"
        /// before the move. If another user locks that row, this panel is set to blocked
        /// (read-only). The master's lock moves with it, then counters reset and routine 33 runs.
        /// </summary>
        private void MoveMasterRecodrd(int direction)
        {
            if (!panel.ContainsFocus)
                return;
            if (IsEdit || panel.SpecMasterPanel.ControlPanelController.IsEdit)
                return;
            int position = panel.SpecMasterPanel.ControlPanelController.controlPanelDataController.Position + direction;
            object id = panel.SpecMasterPanel.ControlPanelController.controlPanelDataController.GetFieldValue(position, "id");
            if (id == null || id == DBNull.Value)
                return;
            panel.MyForm.SaveView(":master_id", id);
            if (panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.IsRowLocked(id))
            {
                string user = panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.GetRowLocker(id);
                Messages.ShowMessage((direction == 1 ? "Następny" : "Poprzedni") + " rekord jest zablokowany do edycji przez użytkownika " + user + "\nDane zostaną otwarte w trybie tylko do odczytu",
                        "Blokada rekordu");
                ControlPanelLockController.Blokada = true;
            }
            panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
            if (MasterRecordMoved != null) MasterRecordMoved();
            if (direction == -1)
                panel.SpecMasterPanel.ControlPanelController.PrevRecord();
            if (direction == 1)
                panel.SpecMasterPanel.ControlPanelController.NextRecord();

            panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.LockRow();
            ControlPanelCountersController.Reset();
            panel.CreateMasterText();
            panel.SetGridFocus(true);
            RunAlgorAv(33);
        }
        /// <summary>
        /// Routine 3 is skipped while editing, while Av0Pending is set, or when the grid is hidden.
        /// All routines need AvAlgor and active bindings. With an id column, a DBNull id reads as
        /// an empty string and skips routine 3. Otherwise the key is "id|routine": with id 42,
        /// routine 3 stores "42|3", a second routine 3 on row 42 is skipped, and routine 26 in
        /// between resets the key so routine 3 runs again.
        /// </summary>
        public void RunAlgorAv(int numer)
        {
            if (numer == 3 && (IsEdit || Av0Pending))
                return;

            if (panelParams.AvAlgor && !IsBindingSuspended)
            {
                if (numer == 3 && panel.Grid != null && !panel.Grid.Visible)
                    return;

                if (panelParams.Columns.ContainsKey("id"))
                {
                    var idRow = GetCellValue("id");
                    if (idRow != null)
                    {
                        var nIdRow = idRow.ToString();
                        if (nIdRow == string.Empty && numer == 3)
                            return;
                        var newId = nIdRow + "|" + numer;
                        if (myIdAlg != newId)
                            myIdAlg = newId;
                        else if (numer == 3)
                            return;
                    }
                }

                // With the DisableAv35 flag set, routines 3 and 5 never run.
                if(panelParams.VarCtrl.HasFlag(PanelVarCtrlType.DisableAv35))
                    if(numer == 3 || numer == 5)
                        return;

                controlPanelAlgorController.RunAlgor(panel.Name, numer);
                // A routine asks for a panel refresh by setting RefreshPanel. The flag is consumed
                // here so that one request causes one refresh.
                if (controlPanelAlgorController.Algor.RefreshPanel)
                {
                    controlPanelAlgorController.Algor.RefreshPanel = false;
                    panel.RefreshPanel();
                }
            }
        }
        /// <summary>
        /// Runs a column's routine named panel name, underscore, mapping name; for example, panel P
        /// and column c give "P_c". It skips an empty mapping name, routine 4 when the form is not
        /// active, forms marked NoValidMyControl or IsRaport, and columns without CvAlgor. It does
        /// not check AvAlgor or binding suspension.
        /// </summary>
        public void RunAlgorCv(int numer, string mappingName)
        {
            if (string.IsNullOrEmpty(mappingName))
                return;
            if (numer == 4 && !panel.MyForm.MyActive)
                return;
            if (panel.MyForm.NoValidMyControl || panel.MyForm.IsRaport)
                return;
            ColumnParams cp ;
            if (panelParams.Columns.TryGetValue(mappingName, out cp) && cp.CvAlgor)
            {
                controlPanelAlgorController.Algor.RunAlgor(panel.Name + "_" + mappingName, numer);
                if (controlPanelAlgorController.Algor.RefreshPanel)
                {
                    controlPanelAlgorController.Algor.RefreshPanel = false;
                    panel.RefreshPanel();
                }
            }
        }

        /// <summary>
        /// Runs a named routine with none of the gates or RefreshPanel handling of RunAlgorAv.
        /// </summary>
        public void RunAlgor(string name, int numer)
        {
            controlPanelAlgorController.RunAlgor(name, numer);
        }

        public bool TryGetSortDirectionForColumn(string mappingName, out ListSortDirection listSortDirection)
        {
            return currentSort.TryGetValue(mappingName, out listSortDirection);
        }

        public bool IsSorted => currentSort.Any();

        /// <summary>
        /// Builds an ORDER BY list without the keywords. For example, an entry "nazwa" Ascending
        /// gives "nazwa ASC", entries are joined by a comma with no space, and an empty sort gives
        /// an empty string.
        /// </summary>
        public string CurrentSortToSqlString()
        {
            return string.Join(",", currentSort.Select(x => x.Key + " " + (x.Value == ListSortDirection.Ascending ? "ASC" : "DESC")));
        }

        /// <summary>
        /// Clicking the same column flips the direction: Ascending (0) becomes Descending (1) and
        /// back. Any other column starts Ascending, and all earlier sort columns are dropped. It
        /// needs a grid and tells the data controller whether the column is a drop-down.
        /// </summary>
        internal void SortColumn(string mappingName)
        {
            if (IsEdit)
                return;
            Cursor.Current = Cursors.WaitCursor;
            panel.Grid.BeginUpdate();
            ListSortDirection dir;
            if (currentSort.TryGetValue(mappingName, out dir))
                dir = (ListSortDirection)(1 - (int)dir);
            else
                dir = ListSortDirection.Ascending;
            currentSort.Clear();
            currentSort[mappingName] = dir;
            controlPanelDataController.SortColumn(mappingName, dir, panel.Grid.IsDropDown(mappingName));
            panel.Grid.EndUpdate();
            panel.ActiveControl = null;
            panel.Grid.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Applies a sort list without changing currentSort here, then refreshes the header row so
        /// its indicators match.
        /// </summary>
        internal void SortColumn(IEnumerable<KeyValuePair<string, ListSortDirection>> sorts)
        {
            controlPanelDataController.SortColumn(sorts);
            panel.Grid.RefreshHeaderRow();
        }

        internal void SetDefaultSort()
        {
            controlPanelDataController.SetDefaultSort();
        }

        /// <summary>
        /// Replaces the whole stored sort with what the data controller reports.
        /// </summary>
        private void ControlPanelDataControllerOnSortChanged(IEnumerable<KeyValuePair<string, ListSortDirection>> sort)
        {
            currentSort.Clear();
            foreach (var sortItm in sort)
                currentSort[sortItm.Key] = sortItm.Value;
        }

        /// <summary>
        /// Reapplies the stored sort, if there is one, and scrolls back to the current cell.
        /// </summary>
        public void ReSort()
        {
            if (currentSort.Any())
            {
                SortColumn(currentSort);
                panel.Grid?.ScrollCellToCurrentCell();
            }
        }

        /// <summary>
        /// The three lists are parallel by index; ops and values need at least as many entries as
        /// mappingsName.
        /// </summary>
        internal void AddSelectionWhereConditions(List<string> mappingsName, List<string> ops, List<object> values)
        {
            for (int i = 0; i < mappingsName.Count; i++)
            {
                controlPanelDataController.AddWhereCondition(mappingsName[i], ops[i], values[i]);
            }
        }

        public int Count => controlPanelDataController.Count;

        public IAlgorRuntime Algor => controlPanelAlgorController.Algor;

        public long SelectionRecCount => controlPanelDataController.SelectionRecCount;

        internal void ClearGridKontoData()
        {
            controlPanelDataController.ClearGridKontoData();
        }

        internal void FillGridKontoData(string select)
        {
            controlPanelDataController.FillGridKontoData(select);
        }

        internal void SetFilter(IGridDataSourceRowPredicate predicate)
        {
            controlPanelDataController.SetFilter(predicate);
        }

        /// <summary>
        /// The permission flags are always replaced. The extra grid where clause is added only when
        /// it is not empty.
        /// </summary>
        public void SetEditPermissions(bool insert, bool update, bool delete, string gridSqlWhereClause = null)
        {
            EnableInsert = insert;
            EnableUpdate = update;
            EnableDelete = delete;
            if (!string.IsNullOrEmpty(gridSqlWhereClause))
                controlPanelDataController.AddPermissionWhere(gridSqlWhereClause);
        }
        public void ReloadData(bool forceReload = false, bool stayAtCurrentRec = true, bool forcePanel = false)
        {
            panel.Cursor = Cursors.WaitCursor;
            controlPanelDataController.ReloadData(forceReload, stayAtCurrentRec, forcePanel);
            panel.Cursor = Cursors.Default;
        }

        public object GetBindingSource()
        {
            return controlPanelDataController.GetBindingSource();
        }

        public void Clear()
        {
            controlPanelDataController.Clear();
        }

        public bool HasColumn(string name)
        {
            return controlPanelDataController.HasColumn(name);
        }

        public IEnumerable<IGridDataSourceRowView> GetCurrentViewRows()
        {
            return controlPanelDataController.GetCurrentViewRows();
        }

        public Type GetColumnType(string mappingName)
        {
            return controlPanelDataController.GetColumnType(mappingName);
        }


        /// <summary>
        /// Rows changed elsewhere are refreshed inside one grid update pair, so the grid redraws
        /// once.
        /// </summary>
        private void ControlPanelNotifyControllerOnRowsChanged(IEnumerable<long> ids)
        {
            panel.Grid?.BeginUpdate();
            controlPanelDataController.RefreshRowsInDataSource(ids);
            panel.Grid?.EndUpdate();
        }

        private void ControlPanelNotifyControllerOnRowsDeleted(IEnumerable<long> ids)
        {
            panel.Grid?.BeginUpdate();
            controlPanelDataController.DeleteRowsInDatasource(ids);
            panel.Grid?.EndUpdate();
        }

        public int Position
        {
            get { return controlPanelDataController.Position; }
            set { controlPanelDataController.Position=value; }
        }

        /// <summary>
        /// Re-raises the data controller's position change with this controller as the sender.
        /// </summary>
        private void ControlPanelDataControllerPositionChanged(object sender, EventArgs e)
        {
            if (PositionChanged != null)
                PositionChanged(this, EventArgs.Empty);
        }

        public string Select
        {
            get { return controlPanelDataController.Select; }
        }

        public string From
        {
            get { return controlPanelDataController.From; }
        }

        public string Where
        {
            get { return controlPanelDataController.Where; }
        }

        public string GetSelectQueryRegexReplace(bool withWhere = true)
        {
            return controlPanelDataController.GetSelectQueryRegexReplace(withWhere);
        }

        public bool HasDataSource => controlPanelDataController.HasDataSource;
        public void CopyPreviousValue(object sender)
        {
            controlPanelDataController.CopyPreviousValue(sender);
        }

        public void ResetWhereConditions()
        {
            controlPanelDataController.ResetWhereConditions();
        }

        public void SetSelectQuery(SelectQuery selQuery)
        {
            controlPanelDataController.SetSelectQuery(selQuery);
        }

        public int Find(string propertyName, object key)
        {
            return controlPanelDataController.Find(propertyName, key);
        }

        public string GetCmdText()
        {
            return controlPanelDataController.GetCmdText();
        }

        public string GetGridSelect()
        {
            return controlPanelDataController.GetGridSelect();
        }
    }
}
