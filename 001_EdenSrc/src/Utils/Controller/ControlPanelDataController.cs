/*
 * Binds one panel's SQL query to a WinForms BindingSource through a grid data source that SetData
 * builds at construction. The constructor builds the query from PanelParams and parses its ORDER
 * BY into the default sort. SetData runs only when DbFactory.IsNet is true and there is a select
 * or function select. ReloadData rebuilds the command text with the form's placeholder
 * substitutions, reloads around the controller's algorithm hooks, and moves back to the previous
 * row by its id. Saving, deleting and refreshing run their own SQL keyed on the id column. Viewer
 * panels sort by re-querying with a new ORDER BY rather than sorting the loaded list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.Cache.Dtv;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils.DataSource;
using Npgsql;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Utils.Controller {
    /// <summary>
    /// Must be disposed: Dispose unhooks it from the controller and binding source events and
    /// releases the BindingSource and grid data source.
    /// </summary>
    public class ControlPanelDataController : IDisposable {
        private readonly ControlPanelController controlPanelController;
        private readonly MyControlPanel panel;
        private readonly PanelParams panelParams;
        /// <summary>
        /// Row snapshot taken by CopyOldRecordF11 and read by CopyPreviousValue. While it is empty,
        /// CopyPreviousValue does nothing.
        /// </summary>
        private readonly Dictionary<string, object> oldRowCopyF11 = new Dictionary<string, object>();
        /// <summary>
        /// Values of the current row as they were before editing began, filled by CopyOldRecord.
        /// Expression columns are not captured, so GetPreviousValue on them throws
        /// KeyNotFoundException.
        /// </summary>
        private IDictionary<string, object> oldRow = new Dictionary<string, object>();

        /// <summary>
        /// Not readonly because SetSelectQuery swaps it for a temporary query during one reload and
        /// then puts the saved one back.
        /// </summary>
        private SelectQuery selectQuery;
        private readonly BindingSource bindingSource;
        private readonly string preSelect;
        private readonly string funSelect;
        /// <summary>
        /// Last command text built by SetWhere. ReloadData compares it with the data source's
        /// current text to decide whether a reload can be skipped.
        /// </summary>
        private string gridSelect;
        /// <summary>
        /// Default sort parsed once from OrderBy in the constructor, in column order. It is
        /// reapplied by SetData, SetDefaultSort and ReSort.
        /// </summary>
        private readonly IDictionary<string, ListSortDirection> parsedSort = new Dictionary<string, ListSortDirection>();
        
        /// <summary>
        /// Set by SetSelectQuery and passed to the data source's ReloadData; cleared only after a
        /// reload that did not throw. SetSelectQuery sets it again afterwards, so the next reload
        /// also resets the schema.
        /// </summary>
        private bool resetSchema;
        /// <summary>
        /// True only while SetSelectQuery's reload runs, so that ReSort does not ask the controller
        /// to re-sort the temporary result.
        /// </summary>
        private bool selectQueryInProgress;
        /// <summary>
        /// Stays null when SetData returns early. ReloadData and HasColumn check for null, but most
        /// other members dereference it directly.
        /// </summary>
        private IGridDataSource gridDataSource;
        
        public event Action<long> OnRowDeleted;
        public event Action<IEnumerable<KeyValuePair<string, ListSortDirection>>> OnSortChanged;

        /// <summary>
        /// The sort is parsed and passed to the callback before any data is loaded, so the caller
        /// sees the default sort first. The callback is invoked directly because OnSortChanged can
        /// have no subscribers yet.
        /// </summary>
        public ControlPanelDataController(ControlPanelController controlPanelController, MyControlPanel panel,
                                          PanelParams panelParams, Action<IEnumerable<KeyValuePair<string, ListSortDirection>>> controlPanelDataControllerOnSortChanged) {
            this.controlPanelController = controlPanelController;
            this.panel = panel;
            this.panelParams = panelParams;

            selectQuery = new SelectQuery(panelParams.Select, panelParams.From, panelParams.Where,
                "", "", "", panelParams.OrderBy, -1, -1);
            bindingSource = new BindingSource();
            preSelect = panelParams.PreSelect;
            funSelect = panelParams.FunSelect;
            
            bindingSource.ListChanged += BindingSourceListChanged;
            this.controlPanelController.OnBeforeBeginEdit += ControlPanelControllerOnBeforeBeginEdit;
            this.controlPanelController.OnBeforeAddNew += ControlPanelControllerOnBeforeAddNew;

            // OrderBy may be null. ParseSortString ignores null and empty strings and leaves
            // parsedSort empty.
            var sortOrder = OrderBy?.Trim();
            ParseSortString(sortOrder);
            controlPanelDataControllerOnSortChanged.Invoke(parsedSort);
            SetData();
        }

        /// <summary>
        /// Snapshots the current row before an edit starts, so GetPreviousValue can return the
        /// values from before the edit.
        /// </summary>
        private void ControlPanelControllerOnBeforeBeginEdit() {
            CopyOldRecord(gridDataSource.BindingSourceObjectToRow(Current));
        }
        /// <summary>
        /// Before a row is added on an editable panel, the list is put back into the default sort
        /// and OnSortChanged is raised.
        /// </summary>
        private void ControlPanelControllerOnBeforeAddNew() {
            if (!panelParams.IsViewer) {
                SetDefaultSort();
            }
        }
        
#region SelectQuery
        /// <summary>
        ///     Select bez właściwości Where.
        /// </summary>
        public string Select {
            get { return selectQuery.Select; }
        }
        
        /// <summary>
        ///     From
        /// </summary>
        public string From {
            get { return selectQuery.From; }
        }
        
        /// <summary>
        ///     Where
        /// </summary>
        public string Where {
            get { return selectQuery.Where; }
        }
        
        /// <summary>
        ///     OrderBy
        /// </summary>
        public string OrderBy {
            get { return selectQuery.OrderBy; }            
        }
        
        /// <summary>
        ///     FirstWhere
        /// </summary>
        public string FirstWhere {
            get { return selectQuery.FirstWhere; }
        }
        
        /// <summary>
        /// withWhere is passed straight to SelectQuery.ToString. SetData uses false to build the
        /// first data source; SetWhere uses the default true.
        /// </summary>
        private string GetSelectQuery(bool withWhere = true) {
            return selectQuery.ToString(withWhere);
        }
        
        /// <summary>
        /// Runs the form's RegexReplace over the query text, passing "''" as its second argument.
        /// </summary>
        public string GetSelectQueryRegexReplace(bool withWhere = true) {
            return panel.MyForm.RegexReplace(GetSelectQuery(withWhere), "''");
        }
        
        /// <summary>
        ///     Metoda dodaje warunek podzapytania do właściwości Where.
        /// </summary>
        /// <param name="where">Warunek do dodania.</param>
        public void AddPermissionWhere(string where) {
            selectQuery.AddPermissionWhere(where);
        }
        
        /// <summary>
        ///     Metoda dodaje warunek do właściwości Where.
        /// </summary>
        /// <param name="mappingName">Nazwa kolumny.</param>
        /// <param name="op">Operator porównania.</param>
        /// <param name="value">Porównywana wartość (względem nazwy_kolumny).</param>
        public void AddWhereCondition(string mappingName, string @op, object value) {
            selectQuery.AddWhereCondition(mappingName, @op, value);
        }
        
        /// <summary>
        ///     Metoda resetuje hasła właściwości Where.
        /// </summary>
        public void ResetWhereConditions() {
            selectQuery.ResetWhereConditions();
        }
#endregion

#region BindingSource methods we need
        /// <summary>
        /// Event handlers are removed first so that none of them fires while the binding source and
        /// data source are being torn down.
        /// </summary>
        public void Dispose() {
            controlPanelController.OnBeforeAddNew -= ControlPanelControllerOnBeforeAddNew;
            controlPanelController.OnBeforeBeginEdit -= ControlPanelControllerOnBeforeBeginEdit;
            bindingSource.ListChanged -= BindingSourceListChanged;
            
            // For viewer panels this closes the server-side cursor named "<login>_<panel name>".
            // Failures are only written to the console, so disposal continues.
            if (DbFactory.IsNet && panelParams.IsViewer) {
                using (var cmd = DbFactory.GetCommand()) {
                    cmd.CommandText = "CLOSE " + UserDataProvider.UserLogin + "_" + panel.Name;
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception error) {
                        Console.WriteLine(error.Message);
                        Console.WriteLine(error.StackTrace);
                    }
                }
            }
            bindingSource.Dispose();

            // The data source exists only if SetData got past its early returns. It is unhooked
            // before it is disposed and then nulled.
            if (gridDataSource != null) {
                gridDataSource.ViewerPreload -= GridDataSourceViewerPreload;
                gridDataSource.Dispose();
                gridDataSource = null;
            }
        }
        
        /// <summary>
        /// Returns DBNull for a position outside 0..Count-1 and also when the data source returns
        /// null, so callers check for a single "no value" marker. For example, on an empty list
        /// Count-1 is -1, so position 0 gives DBNull.
        /// </summary>
        public object GetFieldValue(int position, string fieldName) {
            if (position < 0 || position > bindingSource.Count - 1) {
                return DBNull.Value;
            }
            return gridDataSource.GetFieldValue(bindingSource[position], fieldName) ?? DBNull.Value;
        }
        
        /// <summary>
        /// Position is -1 when the list is empty, which GetFieldValue turns into DBNull.
        /// </summary>
        public object GetCurrentRowFieldValue(string fieldName) {
            return GetFieldValue(bindingSource.Position, fieldName);
        }

        public void SetCurrectRowFieldValue(string fieldName, object value) {
            gridDataSource.BindingSourceObjectToRow(bindingSource.Current).SetValue(fieldName, value);
        }

        /// <summary>
        /// Unlike GetFieldValue, this does no range check; the BindingSource indexer throws for a
        /// bad position.
        /// </summary>
        public void SetFieldValue(int position, string fieldName, object value) {
            gridDataSource.BindingSourceObjectToRow(bindingSource[position]).SetValue(fieldName, value);
        }
        
        public int Position {
            get { return bindingSource.Position; }
            set { bindingSource.Position = value; }
        }

        public bool HasDataSource {
            get { return (bindingSource.DataSource != null); }
        }

        public event EventHandler PositionChanged {
            add { bindingSource.PositionChanged += value; }
            remove { bindingSource.PositionChanged -= value; }
        }
        
        public int Count {
            get { return bindingSource.Count; }
        }

        public object Current {
            get { return bindingSource.Current; }
        }

        public int Find(string propertyName, object key) {
            return bindingSource.Find(propertyName, key);
        }
        
        /// <summary>
        /// Returns the new row's data-source view. Bool columns are already set to false when it is
        /// returned.
        /// </summary>
        public IGridDataSourceRow AddNew() {
            // IsInitialized is false between BeginInit and EndInit. In that case the data is
            // reloaded by force before the row is added.
            if (!((ISupportInitializeNotification) bindingSource).IsInitialized) {
                ReloadData(true);
            }
            var added = bindingSource.AddNew();
            // The new row is the current one, which the save writes (Mono's BindingSource leaves the position where it was)
            bindingSource.Position = bindingSource.IndexOf(added);
            var row = gridDataSource.BindingSourceObjectToRow(added);
            // A flag (a bool column) starts false, as the scripts reading it as a bool expect; its column's default may set it.
            foreach (var column in gridDataSource.Columns.Where(c => c.DataType == typeof(bool)))
                row.SetValue(column.ColumnName, false);
            return row;
        }

        /// <summary>
        /// Cancels the binding source's pending edit first, then has the data source reject its
        /// pending changes.
        /// </summary>
        public void CancelEdit() {
            bindingSource.CancelEdit();
            gridDataSource.RejectChanges();
        }
        
        public void MoveFirst() {
            bindingSource.MoveFirst();
        }
        
        public void MoveLast() {
            bindingSource.MoveLast();
        }
        
        public void MovePrevious() {
            bindingSource.MovePrevious();
        }

        public void MoveNext() {
            bindingSource.MoveNext();
        }
        
        public object GetBindingSource() {
            return bindingSource;
        }
        
        /// <summary>
        /// Removes the row from the bound list only; no SQL is issued. DeleteAtPositions is the
        /// path that also deletes in the database.
        /// </summary>
        public void RemoveAt(int index) {
            bindingSource.RemoveAt(index);
        }

        public void ResetCurrentItem() {
            bindingSource.ResetCurrentItem();
        }

        public void SuspendBinding() {
            bindingSource.SuspendBinding();
        }
        
        public void ResumeBinding() {
            bindingSource.ResumeBinding();
        }
#endregion

#region DataSource operations
        
        /// <summary>
        /// Leaves gridDataSource null, and so skips all loading, when there is neither a select nor
        /// a function select, or when DbFactory.IsNet is false.
        /// </summary>
        private void SetData() {
            if (string.IsNullOrEmpty(panelParams.Select) && string.IsNullOrEmpty(funSelect)) {
                return; 
            }
            if (!DbFactory.IsNet) {
                return;
            }
            
            // The pre-select runs before the select text is built or run, so the select can depend
            // on what it did.
            RunPreSelect();
            // The first data source is built from the query without its Where conditions.
            // ReloadData later builds the full text through SetWhere.
            var select = string.IsNullOrEmpty(funSelect) ? GetSelectQueryRegexReplace(false) : GetFunSelectSelect();
            // TableColumn is handed over as the rule that maps each result column to the table
            // column it writes to, or to null for read-only.
            gridDataSource = GridDataSourceFactory.Build(panelParams, select, panel.MyForm.RegexReplace(From), TableColumn, parsedSort);
            gridDataSource.ViewerPreload += GridDataSourceViewerPreload;
            
            ((ISupportInitialize) bindingSource).BeginInit();
            bindingSource.DataSource = gridDataSource.GetBindingSourceObject();
            ((ISupportInitialize) bindingSource).EndInit();
            // Applies the parsed default sort. SortColumn skips it when it is empty or names a
            // column the data source lacks.
            SortColumn(parsedSort);
        }
        
        /// <summary>
        /// Runs algorithm 15 and reads the "Sumy" array variable. If it exists, its first element
        /// (which must unbox to long) becomes the row count reported back through args, and args is
        /// marked handled. Otherwise args is left untouched.
        /// </summary>
        private void GridDataSourceViewerPreload(ViewerProloadEventArgs args) {
            controlPanelController.RunAlgorAv(15);
            dynamic countVariable = controlPanelController.Algor.GetArrayVariableValue("Sumy");
            if (countVariable != null) {
                long count = (long) countVariable[0];
                args.Handled = true;
                args.Count = count;
            }
        }

        /// <summary>
        /// Example: "f_sum" gives null; a configured "name" with VarCtrl 1 and no InterName gives
        /// "name"; a configured column with VarCtrl 3 gives null.
        /// </summary>
        private string TableColumn(IGridDataSourceColumn column) {
            ColumnParams columnParams;
            // A column is writable only if it does not start with "f_", is not an array, is
            // configured in panelParams.Columns, and its VarCtrl is not 3. Unconfigured columns
            // are always read-only. It is written to the table column its inter_name names (a column
            // shown under an alias, as HR11's d_end AS d_end_umowy), else to its own.
            return !column.ColumnName.StartsWith("f_", StringComparison.OrdinalIgnoreCase) &&
                   column.DataType != typeof (Array) &&
                   panelParams.Columns.TryGetValue(column.ColumnName, out columnParams) &&
                   columnParams.VarCtrl != 3 ? (string.IsNullOrEmpty(columnParams.InterName) ? column.ColumnName : columnParams.InterName) : null;
        }

        /// <summary>
        /// A failing pre-select is reported but not rethrown, so loading carries on.
        /// </summary>
        private void RunPreSelect() {
            if (!string.IsNullOrEmpty(preSelect)) {
                using (var cmd = DbFactory.GetCommand(panel.MyForm.RegexReplace(preSelect))) {
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception error) {
                        Messages.ShowError("Błąd przy paleniu PreSelect \n " + cmd.CommandText, error, true);
                    }
                }
            }
        }

        /// <summary>
        /// Runs funSelect as a scalar whose result is itself the SQL to load. Example: a result
        /// "SELECT a FROM t" with Where "x = 1" becomes "SELECT * FROM (SELECT a FROM t)
        /// fun_sel_table_name WHERE x = 1". A null result becomes an empty string, and an error is
        /// shown and yields an empty string.
        /// </summary>
        private string GetFunSelectSelect() {
            using (var cmd = DbFactory.GetCommand(panel.MyForm.RegexReplace(funSelect))) {
                try {
                    var functionResult = cmd.ExecuteScalar();
                    string commandText = functionResult != null ? functionResult.ToString() : string.Empty;
                    // Nie dodajemy tu SelectList poniważ funksja powinna
                    // już zwrócić ostatecznego selecta, może jedynie dodać where
                    if (!string.IsNullOrEmpty(Where)) {
                        commandText =
                            "SELECT * FROM (" + commandText + ") fun_sel_table_name WHERE " + Where;
                    }
                    return commandText;
                }
                catch (Exception error) {
                    Messages.ShowError("Błąd funSelect", error, true);
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds the full query with its Where, fills in placeholders and stores the result in
        /// gridSelect for ReloadData.
        /// </summary>
        private void SetWhere() {
            string commandText = string.IsNullOrEmpty(funSelect) ? GetSelectQuery() : GetFunSelectSelect();
            // For a detail panel, ":MASTER" is rewritten to ":" plus the master panel's name. For
            // example, with a master named ZAM it becomes ":ZAM". ":tabsK" and ":panel" become the
            // bare name. RegexSaveField is then run against the master panel before the final
            // RegexReplace.
            if (panel.IsSpec) {
                commandText = commandText.Replace(":MASTER", ":" + panel.SpecMasterPanel.Name);
                commandText = commandText.Replace(":tabsK", panel.SpecMasterPanel.Name ?? "");
                commandText = commandText.Replace(":panel", panel.SpecMasterPanel.Name ?? "");
                panel.MyForm.RegexSaveField(panel.SpecMasterPanel, commandText, ":");
            }
            gridSelect = panel.MyForm.RegexReplace(commandText);
        }
        
        /// <summary>
        /// The reload is skipped only when the new text equals the loaded text, no reload is
        /// forced, and there is no pre-select or function select, since those can change the result
        /// while the text stays the same. The pre-select runs even when the reload is skipped.
        /// </summary>
        public void ReloadData(bool forceReload = false, bool stayAtCurrentRec = true, bool forcePanel = false) {
            if (gridDataSource == null) {
                return;
            }
            RunPreSelect();
            SetWhere();
            
            if (gridDataSource.CommandText == gridSelect && 
                !forceReload && 
                string.IsNullOrEmpty(preSelect) && 
                string.IsNullOrEmpty(funSelect)) {
                return;
            }
            
            // Grid painting is suspended for the whole reload; EndUpdate in the finally block
            // always pairs with it.
            panel.Grid?.Selections.Clear();
            panel.Grid?.BeginUpdate();
            try {
                // The current id is remembered before the data is cleared, so MoveToCorrectRecord
                // can find the same record afterwards.
                var id = HasColumn("id") ? GetCurrentRowFieldValue("id") : DBNull.Value;
                // The data source is cleared and given the new text even when CanReloadData is
                // false and forcePanel is not set; the panel is then left empty.
                gridDataSource?.Clear();
                gridDataSource?.SetCommandText(gridSelect);

                // Algorithm 100 runs before the fetch, and algorithms 3 and 20 run after it. A
                // fetch error is shown, and the steps after it still run.
                if (panel.CanReloadData() || forcePanel) {
                    try {
                        gridDataSource?.Clear();
                        controlPanelController.RunAlgorAv(100);
                        gridDataSource?.ReloadData(resetSchema);
                        // Cleared only after a reload that did not throw, so a failed schema reset
                        // is tried again next time.
                        resetSchema = false;
                    }
                    catch (Exception error) {
                        Messages.ShowError("Błąd ReloadData " + panel.Name, error, true);
                    }

                    controlPanelController.RunAlgorAv(3);
                    controlPanelController.RunAlgorAv(20);
                }
                ReSort();
                MoveToCorrectRecord(stayAtCurrentRec, id);
                
                try {
                    // The flag is cleared before algorithm 13 runs, so an exception in that
                    // algorithm does not leave it set.
                    if (panel.ComboChanged) {
                        panel.ComboChanged = false;
                        controlPanelController.RunAlgorAv(13);
                    }
                }
                catch (Exception e) {
                    Messages.ShowError("Błąd AV 13", e, true);
                }

                // Only for this panel: each panel_name is looked up in
                // DalvofenBuilder.GetInstance.A1 and, when found, replaced by that entry's Tekst.
                // AcceptChanges keeps these replacements from counting as edits.
                if (panel.Name == "MMUSERS2") {
                    foreach (IGridDataSourceRow row in gridDataSource.Rows) {
                        string panelName = row.GetValue("panel_name").ToString();
                        PanelParams pn;
                        if (DalvofenBuilder.GetInstance.A1.TryGetValue(panelName, out pn)) {
                            row.SetValue("panel_name", pn.Tekst);
                        }
                    }
                    gridDataSource.AcceptChanges();
                }
                
                panel.MyDockPanel?.SetRecCount();
                controlPanelController.RunAlgorAv(20);
            }
            catch (NpgsqlException error) {
                Messages.ShowError("Błąd przy paleniu selecta Panel: " + panel.Name + "\n"
                    + error.Message, error, true);
            }
            catch (ArgumentNullException error) {
                Messages.ShowError("Błąd przy paleniu selecta Panel: " + panel.Name + "\nParametr jest pusty: " + error.ParamName, error, true);
            }
            catch (Exception error) {
                Messages.ShowError("Błąd przy paleniu selecta Panel: " + panel.Name, error, true);
            }
            finally {
                // Pending changes left by the reload are discarded. Values committed earlier with
                // AcceptChanges, such as the MMUSERS2 names, are kept.
                gridDataSource?.RejectChanges();
                panel.Grid?.EndUpdate();
            }
        }

        /// <summary>
        /// Example: parsedSort {name: Ascending, id: Descending} gives "name ASC,id DESC". The
        /// controller is asked to re-sort only when its current sort string differs and no
        /// SetSelectQuery is running.
        /// </summary>
        private void ReSort() {
            var dSort = string.Join(",", parsedSort.Select(x=> x.Key + " " + ((x.Value==ListSortDirection.Ascending)?"ASC":"DESC")));
            var cpkSort = controlPanelController.CurrentSortToSqlString();
            if (dSort != cpkSort && !selectQueryInProgress) {
                controlPanelController.ReSort();
            }
        }

        /// <summary>
        /// Example: with stayAtCurrentRec, an id of 42 found at position 7 makes row 7 current and
        /// scrolls the grid to it. An id that is missing or DBNull moves to the last row. Without
        /// an id column the position is left as it is.
        /// </summary>
        private void MoveToCorrectRecord(bool stayAtCurrentRec, object id) {
            if (stayAtCurrentRec) {
                if (!gridDataSource.HasColumn("id")) {
                    return;
                }
                int newPosition = Find("id", id);
                if (newPosition > -1) {
                    panel.Grid?.ScrollCellInView(Count, 0);
                    Position = newPosition;
                    // aktualizacja wiersza z selektowaną komórką
                    panel.Grid?.ScrollCellInView(panel.Grid.CurrentCell.RowIndex, panel.Grid.CurrentCell.ColIndex);
                }
                else {
                    MoveLast();
                }
            }
            else {
                MoveLast();    
            }
        }

        public string GetGridSelect() {
            return gridSelect;
        }
#endregion
        
#region TrasieńtDliaQuieri
        /// <summary>
        /// The query is replaced only for this one forced reload and then restored. Where and
        /// OrderBy then report the saved query, while the loaded data and the command text come
        /// from the temporary one. The next ReloadData therefore sees different text and reloads
        /// with the saved query, also resetting the schema.
        /// </summary>
        public void SetSelectQuery(SelectQuery selQuery) {
            var selQuerySaved = selectQuery;
            
            selectQuery = new SelectQuery(selQuery);
            resetSchema = true;
            selectQueryInProgress = true;
            ReloadData(true);
            selectQueryInProgress = false;
            resetSchema = true;
            
            selectQuery = selQuerySaved;
        }
        
        internal string GetCmdText() {
            return gridDataSource.CommandText;
        }
#endregion
        
        /// <summary>
        /// Position follows the item that changed or moved, so a row that the sort moves while it
        /// is being edited stays current. While a new row is being added, the grid also scrolls to
        /// index NewIndex + 1.
        /// </summary>
        private void BindingSourceListChanged(object sender, ListChangedEventArgs e) {
            if (e.ListChangedType == ListChangedType.ItemMoved && panel.ControlPanelController.IsNew) {
                panel.Grid?.ScrollCellsToRow(e.NewIndex + 1);                
            }
            if (e.ListChangedType == ListChangedType.ItemChanged
                || e.ListChangedType == ListChangedType.ItemMoved) {
                if (Position != e.NewIndex) {
                    Position = e.NewIndex;
                }
            }
        }

        /// <summary>
        /// Clears the snapshot and copies each column that has no Expression. Computed columns are
        /// left out because they are derived from the others.
        /// </summary>
        public void CopyOldRecord(IGridDataSourceRow drv) {
            oldRow.Clear();
            foreach (IGridDataSourceColumn column in gridDataSource.Columns) {
                if (string.IsNullOrEmpty(column.Expression)) {
                    oldRow[column.ColumnName] = drv.GetValue(column.ColumnName);
                }
            }
        }

        /// <summary>
        /// Keeps the previous snapshot when there is no current row. Clear runs first, so Add
        /// cannot meet a duplicate key.
        /// </summary>
        public void CopyOldRecordF11() {
            if (Current == null) {
                return;
            }
            IGridDataSourceRow drv = gridDataSource.BindingSourceObjectToRow(Current);
            if (drv != null) {
                oldRowCopyF11.Clear();
                foreach (IGridDataSourceColumn column in gridDataSource.Columns) {
                    if (string.IsNullOrEmpty(column.Expression)) {
                        oldRowCopyF11.Add(column.ColumnName, drv.GetValue(column.ColumnName));
                    }
                }
            }
        }

        /// <summary>
        /// Works only in edit mode. The value comes from the F11 snapshot; if the snapshot lacks
        /// that column and the grid's current row index is above 1, it comes from the grid row
        /// above, mapped to a list position by the binder. A null value is not copied, but DBNull
        /// is. The column must exist in PanelParams.Columns for the read-only check.
        /// </summary>
        public void CopyPreviousValue(object sender) {
            if (!controlPanelController.IsEdit) {
                return;
            }
            if (panel.Grid != null && panel.Grid == sender) {
                // Grid path: column index 0 is skipped, and the column is found through the
                // binder's field mapping.
                if (panel.Grid.CurrentCell.ColIndex > 0) {
                    int fld = panel.Grid.Binder.ColIndexToField(panel.Grid.CurrentCell.ColIndex);
                    string paramName = panel.Grid.GridBoundColumns[fld].MappingName;
                    object val = null;
                    if (oldRowCopyF11.Count == 0) {
                        return;
                    }
                    if (oldRowCopyF11.ContainsKey(paramName)) {
                        val = oldRowCopyF11[paramName];
                    }
                    else if (panel.Grid.CurrentCell.RowIndex > 1) {
                        int prevRowindex = panel.Grid.CurrentCell.RowIndex - 1;
                        int prevpos = panel.Grid.Binder.RowIndexToPosition(prevRowindex);
                        val = panel.ControlPanelController.GetCellValue(prevpos, paramName);
                    }
                    if (val != null && !panel.PanelParams.Columns[paramName].ReadOnly) {
                        panel.ControlPanelController.SetCellValue(paramName, val);
                    }
                }
            }
            else if (panel.Grid != null) {
                string paramName = ((MyTextBox) sender).ColumnParams.MappingName;
                object val = null;
                if (oldRowCopyF11.Count == 0) {
                    return;
                }
                if (oldRowCopyF11.ContainsKey(paramName)) {
                    val = oldRowCopyF11[paramName];
                }
                else if (panel.Grid.CurrentCell.RowIndex > 1) {
                    int prevRowindex = panel.Grid.CurrentCell.RowIndex - 1;
                    int prevpos = panel.Grid.Binder.RowIndexToPosition(prevRowindex);
                    val = panel.ControlPanelController.GetCellValue(prevpos, paramName);
                }
                if (val != null && !panel.PanelParams.Columns[paramName].ReadOnly) {
                    panel.ControlPanelController.SetCellValue(paramName, val);
                }
            }
        }
        
        public long SelectionRecCount {
            get { return gridDataSource.ViewerCount; }
        }

        /// <summary>
        /// Returns null when no data source exists; an unknown column name is dereferenced as
        /// returned by GetColumn.
        /// </summary>
        public Type GetColumnType(string mappingName) {
            return gridDataSource?.GetColumn(mappingName).DataType;
        }

        public object GetPreviousValue(string mappingName) {
            return oldRow[mappingName];
        }
        
        public int DeleteAtCurrentPosition() {
            return DeleteAtPositions(Position);
        }
        
        /// <summary>
        /// Each position must hold a row with a non-null id for the long cast. Example: ids [5]
        /// give "DELETE FROM &lt;from&gt; WHERE id = 5 " and [5, 8] give "WHERE id IN (5,8)". Only
        /// NpgsqlException is caught, and in that case 0 is returned; otherwise the database's
        /// affected-row count is returned.
        /// </summary>
        public int DeleteAtPositions(params int[] positions) {
            if (positions.Length < 1) {
                return 0;
            }
            var res = 0;
            try {
                List<long> ids = positions.Select(x => (long) GetFieldValue(x, "id")).ToList();

                using (IDbCommand command =
                    DbFactory.GetCommand("DELETE FROM " + panel.MyForm.RegexReplace(From) + " WHERE id " +
                                         (ids.Count == 1 ? string.Format("= {0}", ids[0]) : "IN (" + string.Join(",", ids) + ")") +
                                         " ")) {
                    res = command.ExecuteNonQuery();
                }
                
                // OnRowDeleted fires for every requested id once the DELETE has run.
                ids.ForEach(x => { OnRowDeleted?.Invoke(x); });
                // Rows are removed from the highest position down, so earlier removals do not
                // shift later indexes. For example, positions 2 and 5 are removed as 5 then 2.
                positions.OrderByDescending(x => x).ToList().ForEach(bindingSource.RemoveAt);
                // The removals are committed so that they are not left as pending deletions.
                gridDataSource.AcceptChanges();
            }
            catch (NpgsqlException error) {
                DbFactory.ProcessException(error, panel);
            }
            return res;
        }
        
        public bool HasChanges {
            get { return gridDataSource.HasChanges; }
        }

        public void Save() {
            try {
                // The id is the saved row's (an id cell still being edited holds its text, which the
                // save's validation has ended into the row), so a DBNull id throws before anything is saved.
                var row = gridDataSource.BindingSourceObjectToRow(bindingSource.Current);
                var id = (long) row.GetValue("id");
                // After the save, the row is re-read from the database, and a save is recorded in
                // DtvCache under the panel's From. On any failure the current item is redrawn, the
                // error is processed and then rethrown to the caller.
                gridDataSource.Save(id, row);
                GetCurrentRec();
                DtvCache.AddDataSave(panelParams.From);
            }
            catch (Exception e) {
                ResetCurrentItem();
                DbFactory.ProcessException(e, panel);
                throw;
            }
        }
        
        /// <summary>
        /// Re-reads the current row by id (Select and From, without the panel's Where).
        /// OverwriteChanges lets database values replace local ones, and the merged values are
        /// committed. Position then follows the id, which can be -1 if the row no longer comes
        /// back. Returns false, without touching anything, when there is no id column.
        /// </summary>
        public bool GetCurrentRec() {
            if (gridDataSource.HasColumn("id")) {
                var idx = GetCurrentRowFieldValue("id");
                using (IDbCommand command =
                    DbFactory.GetCommand("SELECT " + Select + " FROM " + panel.MyForm.RegexReplace(From) +
                                         string.Format(" WHERE id = {0}", idx))) {
                    using (DbDataAdapter da = DbFactory.GetDataAdapter(command)) {
                        da.FillLoadOption = LoadOption.OverwriteChanges;
                        var resultTable = new DataTable("rekord z bazy");
                        da.Fill(resultTable);
                        gridDataSource.Fill(da);
                        gridDataSource.AcceptChanges();
                        int newPosition = Find("id", idx);
                        Position = newPosition;
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Refused while editing, because overwriting rows would collide with the pending edit.
        /// Rows for the given ids are re-read with OverwriteChanges and committed. The grid is
        /// refreshed by hand when the binding source cannot sort.
        /// </summary>
        public void RefreshRecord(params long[] ids) {
            if (controlPanelController.IsEdit) {
                Messages.ShowError("Nie wolno odświeżać rekordów w czasie edycji", "Komunikat", true);
                return;
            }

            using (IDbCommand command =
                DbFactory.GetCommand("SELECT " + Select + " FROM " + panel.MyForm.RegexReplace(From) +
                                     "  WHERE id IN (" + string.Join(",", ids) + ")")) {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(command)) {
                    da.FillLoadOption = LoadOption.OverwriteChanges;
                    gridDataSource.Fill(da);
                    gridDataSource.AcceptChanges();
                }
            }

            if (!bindingSource.SupportsSorting) {
                panel.Grid.Refresh();
            }
        }
        
        /// <summary>
        /// Reads one row by id and appends it as a new row by copying each returned column, then
        /// ends the edit. The query must return at least one row, because Rows[0] is read.
        /// </summary>
        public void RefreshRecordKorekta(long id) {
            using (
                IDbCommand command =
                    DbFactory.GetCommand(string.Format("SELECT {0} FROM {1} WHERE id = {2}", Select, panel.MyForm.RegexReplace(From), id))) {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(command)) {
                    da.FillLoadOption = LoadOption.OverwriteChanges;

                    var resultTable = new DataTable();
                    da.Fill(resultTable);
                    var sourceRow = resultTable.Rows[0];
                    var newRow = AddNew();
                    foreach (DataColumn column in resultTable.Columns) {
                        newRow.SetValue(column.ColumnName, sourceRow[column.ColumnName]);
                    }

                    newRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// On viewer panels this re-queries with the new ORDER BY. Otherwise a plain column is
        /// sorted in the list if it has rows. A drop-down column is sorted by its displayed text,
        /// which is copied into my_own_sort first. For example, stored values 2 and 1 shown as
        /// "Beta" and "Alpha" sort "Alpha" first.
        /// </summary>
        public void SortColumn(string mappingName, ListSortDirection listSortDirection, bool isDropDown) {
            if (panelParams.IsViewer) {
                ViewerSort(new KeyValuePair<string, ListSortDirection>(mappingName, listSortDirection));
                return;
            }
            if (!isDropDown) {
                if (bindingSource.Count > 0) {
                    bindingSource.ApplySort(bindingSource.GetItemProperties(null).Find(mappingName, false),
                        listSortDirection);
                }
            }
            else {
                for (int i = 0; i < Count; i++) {
                    SetFieldValue(i, "my_own_sort", panel.GetCellText(mappingName, i));
                }
                gridDataSource.AcceptChanges();
                bindingSource.ApplySort(bindingSource.GetItemProperties(null).Find("my_own_sort", false),
                    listSortDirection);
            }
        }
        
        /// <summary>
        /// Does nothing for an empty sort or when any named column is missing. Otherwise viewer
        /// panels re-query and other panels apply a multi-column list sort; both paths then raise
        /// OnSortChanged.
        /// </summary>
        public void SortColumn(IEnumerable<KeyValuePair<string, ListSortDirection>> sort) {
            var sorts = sort.ToList();
            if (sorts.Count == 0 || !sorts.All(x => HasColumn(x.Key))) {
                return;
            }
            if (panelParams.IsViewer) {
                ViewerSort(sort.ToArray());
                OnSortChanged?.Invoke(sorts);
                return;
            }

            IEnumerable<ListSortDescription> listSortDescriptions =
                sorts.Select(
                    x =>
                        new ListSortDescription(bindingSource.GetItemProperties(null).Find(x.Key, false),
                            x.Value));
            bindingSource.ApplySort(new ListSortDescriptionCollection(listSortDescriptions.ToArray()));
            OnSortChanged?.Invoke(sorts);
        }

        /// <summary>
        /// Example: name ascending and id descending give "name ASC, id DESC". Every other clause
        /// is taken from the current query, and SetSelectQuery restores that query after loading.
        /// </summary>
        private void ViewerSort(params KeyValuePair<string, ListSortDirection>[] sorts) {
            var orderBy = string.Join(", ", sorts.Select(x => x.Key + (x.Value == ListSortDirection.Ascending ? " ASC" : " DESC")));
            var sq = new SelectQuery(selectQuery.Select, selectQuery.From, selectQuery.Where,
                selectQuery.GroupBy, selectQuery.Having, selectQuery.Union, orderBy , -1, -1);
            SetSelectQuery(sq);
        }

        internal void SetDefaultSort() {
            SortColumn(parsedSort);
            OnSortChanged?.Invoke(parsedSort);
        }

        internal void ClearGridKontoData() {
            gridDataSource.Clear();
        }

        /// <summary>
        /// Replaces the loaded rows with the result of the given select. Unlike the refresh
        /// methods, it sets no load option and calls no AcceptChanges.
        /// </summary>
        internal void FillGridKontoData(string select) {
            ClearGridKontoData();

            using (IDbCommand command = DbFactory.GetCommand(select)) {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(command)) {
                    gridDataSource.Fill(da);
                }
            }
        }
        
        /// <summary>
        /// Removes rows from the local list only; ids not found are skipped. The removals are then
        /// committed so they do not remain as pending deletions.
        /// </summary>
        public void DeleteRowsInDatasource(IEnumerable<long> ids) {
            foreach (var id in ids) {
                var index = Find("id", id);
                if (index > -1) {
                    RemoveAt(index);
                }
            }
            gridDataSource.AcceptChanges();
        }

        /// <summary>
        /// Copies every column except id and computed ones. An out-of-range source position copies
        /// DBNull into each of them.
        /// </summary>
        public void CopyRowValues(int sourceRecordPosition, IGridDataSourceRow nowy) {
            foreach (var column in gridDataSource.Columns.Where(x => x.ColumnName != "id" && string.IsNullOrEmpty(x.Expression))) {
                nowy.SetValue(column.ColumnName, GetFieldValue(sourceRecordPosition, column.ColumnName));    
            }
        }

        internal void SetFilter(IGridDataSourceRowPredicate predicate) {
            gridDataSource.SetFilter(predicate);
        }

        public void Clear() {
            gridDataSource.Clear();
        }

        /// <summary>
        /// False both when no data source exists and when the column is absent.
        /// </summary>
        public bool HasColumn(string name) {
            return gridDataSource != null && gridDataSource.HasColumn(name);
        }

        public IEnumerable<IGridDataSourceRowView> GetCurrentViewRows() {
            return gridDataSource.GetCurrentViewRows();
        }

        /// <summary>
        /// The current grid select is wrapped as subquery xxx, so refreshed rows carry the same
        /// columns and Where as the loaded ones. The current id is read before the fill, and
        /// Position follows it afterwards.
        /// </summary>
        public void RefreshRowsInDataSource(IEnumerable<long> ids) {
            using (IDbCommand command =
                DbFactory.GetCommand("SELECT * from (" + GetGridSelect() + ") xxx WHERE xxx.id IN (" + string.Join(",", ids) + ")")) {
                using (DbDataAdapter da = DbFactory.GetDataAdapter(command)) {
                    da.FillLoadOption = LoadOption.OverwriteChanges;
                    object id = GetCurrentRowFieldValue("id");
                    gridDataSource.Fill(da);
                    gridDataSource.AcceptChanges();
                    var newPosition = Find("id", id);
                    Position = newPosition;
                }
            }
        }
        
        /// <summary>
        /// Only plain word identifiers with an optional ASC/DESC, in all upper or all lower case,
        /// match the pattern. Example: "name, id desc" gives {name: Ascending, id: Descending}.
        /// "t.name" or "lower(name)" fail it and leave parsedSort empty. A repeated column keeps
        /// its last direction.
        /// </summary>
        private void ParseSortString(string sortString) {
            var r = new Regex(@"^\w+(\s+(ASC|asc|DESC|desc)?)?(\s*,\s*\w+(\s+(ASC|asc|DESC|desc)?)?)*$");
            if (!string.IsNullOrEmpty(sortString) && r.IsMatch(sortString)) {
                try {
                    foreach (var orderElement in sortString.Split(',')) {
                        string col = orderElement.Trim();
                        int l = col.Length;
                        ListSortDirection dir = ListSortDirection.Ascending;
                        // The length checks make sure at least one character comes before the
                        // suffix, so a column named "ASC" alone is not taken as a direction.
                        if (l >= 5 && string.Compare(col, l - 4, " ASC", 0, 4, StringComparison.OrdinalIgnoreCase) == 0) {
                            col = col.Substring(0, l - 4).Trim();
                        }
                        else if (l >= 6 && string.Compare(col, l - 5, " DESC", 0, 5, StringComparison.OrdinalIgnoreCase) == 0) {
                            dir = ListSortDirection.Descending;
                            col = col.Substring(0, l - 5).Trim();
                        }
                        parsedSort[col] = dir;
                    }
                }
                catch (Exception) {
                    // ignore
                }
            }
        }
        
        /// <summary>
        /// Name of the helper column that drop-down sorting fills with displayed text before
        /// sorting on it.
        /// </summary>
        public const string SortColName = "my_own_sort";
        
        /// <summary>
        /// Starts a data-source edit on the current row.
        /// </summary>
        public void BeginEdit() {
            gridDataSource.BeginEdit(gridDataSource.BindingSourceObjectToRow(bindingSource.Current));
        }
    }
}
