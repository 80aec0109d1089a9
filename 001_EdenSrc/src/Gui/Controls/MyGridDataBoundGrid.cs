/*
 * Provides a Syncfusion data-bound grid that a control panel hosts and drives through its
 * controller's lifecycle events for adding, editing, cancelling, deleting and saving. The
 * constructor sets up selection, sizing, styling, frozen columns for some panels and painting
 * handlers, then subscribes to those controller events. The handlers pair BeginUpdate with a later
 * EndUpdate across separate calls: OnEndEdit starts an update that either OnSavingFinished or
 * OnSavingFailed ends, and delete brackets its own. WndProc records whether focus came back from
 * the grid's own editor, and GotFocus reads that flag to decide whether to run the current
 * column's field algorithm. SetContextMenu builds a right-click menu for column hiding, sorting,
 * export, printing and utility commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Dict;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    public partial class MyGridDataBoundGrid : GridDataBoundGrid, IMyEdenGrid
    {
        private int colorCol;
        private int colorCol2;
        private int kontoWnColIdx;
        private int kontoMaColIdx;
        /// <summary>
        /// Colour table filled only for the HR05BZB2 panel and read by its dedicated
        /// PrepareViewStyleInfo handler.
        /// </summary>
        private Color[] bzKolor;
        /// <summary>
        /// Set once in the constructor, and true only when the panel reads from one of the two
        /// dekret views. It turns on the konto_wn/konto_ma read-only switching in the begin-edit
        /// and add-new handlers.
        /// </summary>
        private readonly bool isDekret;
        /// <summary>
        /// When true, the next OnBeforeBeginEdit moves the cursor to the first editable column and
        /// opens the editor. That handler clears the flag before doing so, so each request takes
        /// effect once.
        /// </summary>
        private bool invokingEdit;
        private ToolStripMenuItem colHide;
        private ToolStripMenuItem hideSelectedCols;
        private List<int> hideColIndexes;
        private bool pdfExport;
        private bool currentCellValidatingProcessed;
        private int recordsMovedCount;
        private Rectangle cellDrawnBounds;
        private Rectangle cellDrawnRect;
        private Brush cellDrawnBrush;
        public string _barcodeMappingName;
        private string _barcodeStatus;
        /// <summary>
        /// Reset to false on every GotFocus.
        /// </summary>
        private bool bufferProcessed;
        /// <summary>
        /// Set by WndProc on each WM_SETFOCUS message and read by GotFocus. It is true when the
        /// window that lost focus is a child of this grid, such as a cell editor.
        /// </summary>
        private bool loosingFocus;
        private bool focusFromEditor;

        public MyControlPanel Panel { get; private set; }

        public MyTabPageAdv FocusPage { get; set; }

        public MyControl FocusOkno { get; set; }

        public bool IsOnEndEdit { get; set; }

        public MyToolTip ToolTip { get; set; } = new MyToolTip();

        public string MyText { get; set; } = "";

        /// <summary>
        /// Cells with a recorded validation error, keyed by "row,col" text. For example, row 5,
        /// column 3 uses the key "5,3". The focus handlers skip any cell found here.
        /// </summary>
        public Dictionary<string, string> CellErrors { get; } = new Dictionary<string, string>();

        private Brush b1 = new SolidBrush(Color.PaleGreen);
        private Brush b2 = new SolidBrush(Color.YellowGreen);
        /// <summary>
        /// The gradient runs horizontally across the full width of the primary screen's working
        /// area, taken once when the field is initialised.
        /// </summary>
        private LinearGradientBrush ln = new LinearGradientBrush(new Point(0, 0), new Point(Screen.PrimaryScreen.WorkingArea.Width, 0), c1, c2);
        /// <summary>
        /// Starts at -1.
        /// </summary>
        private int moveFromColIndex = -1;

        public MyGridDataBoundGrid(PanelParams par, MyControlPanel panel)
        {
            Panel = panel;
            Dock = DockStyle.Fill;
            ActivateCurrentCellBehavior = GridCellActivateAction.None;
            // Auto-fit resizing is allowed only when the panel defines no columns of its own.
            AllowResizeToFit = panel.PanelParams.Columns.Count == 0;
            AllowDragSelectedCols = par.EnableDragCols;
            AllowSelection = GridSelectionFlags.Row | GridSelectionFlags.Multiple | GridSelectionFlags.Keyboard;
            if (par.EnableDragCols)
            {
                AllowSelection |= GridSelectionFlags.Column;
            }
            AlphaBlendSelectionColor = Color.DimGray;
            EnableAddNew = false;
            EnableEdit = par.EnableUpdate;
            EnableRemove = par.EnableDelete;
            ExcelLikeCurrentCell = false;
            MinResizeColSize = LayoutHelper.ScaleWidth(15);
            MinResizeRowSize = LayoutHelper.ScaleHeight(18);
            Model.RowHeights[0] = LayoutHelper.ScaleHeight(30);
            // The default row height is the scaled version of row 1's current height. Row 0, the
            // header, gets its own scaled height on the line above.
            DefaultRowHeight = LayoutHelper.ScaleHeight(Model.RowHeights[1]);

            // Panels with configured columns get the general cell-info and view-style handlers,
            // except HR05BZB2 and HR06PL4. Those two register their own painting handlers below,
            // and HR06PL4 still shares the cell-info handler.
            if (Panel.PanelParams.Columns.Count > 0 && Panel.Name != "HR05BZB2" && Panel.Name != "HR06PL4")
            {
                Model.QueryCellInfo += Model_QueryCellInfo;
                PrepareViewStyleInfo += MyGridDataBoundGrid_PrepareViewStyleInfo;
            }
            if (Panel.Name == "HR05BZB2")
            {
                bzKolor = Panel.ControlPanelController.Algor.HarmBZBKolor();
                PrepareViewStyleInfo += MyGridDataBoundGrid_PrepareViewStyleInfoBZ;
            }
            if (Panel.Name == "HR06PL4")
            {
                Model.QueryCellInfo += Model_QueryCellInfo;
                int[] kolory = new int[28];
                HarmPL4Kolor(kolory);
                PrepareViewStyleInfo += MyGridDataBoundGrid_PrepareViewStyleInfoPL4;
            }

            CellDrawn += MyGridDataBoundGrid_CellDrawn;
            CurrentCellMoving += MyGridDataBoundGrid_CurrentCellMoving;
            CurrentCellMoved += MyGridDataBoundGrid_CurrentCellMoved;
            AddCellModels();
            KeyUp += MyGridDataBoundGrid_KeyUp;
            KeyDown += MyGridDataBoundGrid_KeyDown;
            Panel.ControlPanelController.IsEditChanged += panel_IsEditChanged;
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;

            TableStyle.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfo;
            TableStyle.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
            TableStyle.Font = new GridFontInfo(DalvofenPar.EdenFont);
            Model.BaseStylesMap["Header"].StyleInfo.Interior = DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo;
            Model.BaseStylesMap["Header"].StyleInfo.Font = new GridFontInfo(DalvofenPar.EdenFont);
            Model.BaseStylesMap["Header"].StyleInfo.TextColor = DalvofenPar.GridHeaderDefaultCellGradient.TextColor;

            Panel.ControlPanelController.BindingResumed += panel_BindingResumed;
            Validating += MyGridDataBoundGrid_Validating;
            Model.SelectionChanged += Model_SelectionChanged;
            Enter += MyGridDataBoundGrid_Enter;
            MouseClick += MyGridDataBoundGrid_MouseClick;
            GotFocus += MyGridDataBoundGrid_GotFocus;
            LostFocus += MyGridDataBoundGrid_LostFocus;

            // The number of columns that stay fixed while scrolling horizontally is set per panel
            // name. Any other panel keeps the grid's default.
            if (panel.Name == "HR06PL4")
            {
                Model.Cols.FrozenCount = 4;
            }
            if (panel.Name == "MR04")
            {
                Model.Cols.FrozenCount = 5;
            }
            if (panel.Name == "PRO01")
            {
                Model.Cols.FrozenCount = 2;
            }
            if (panel.Name == "PRP14")
            {
                Model.Cols.FrozenCount = 6;
            }
            if (panel.Name == "PA18")
            {
                Model.Cols.FrozenCount = 5;
            }

            isDekret = par.From == "v_dekret_velsavik" || par.From == "v_dekret_vat";

            Panel.ControlPanelController.OnBeforeBeginEdit += ControlPanelControllerOnBeforeBeginEdit;
            Panel.ControlPanelController.OnBeforeAddNew += ControlPanelControllerOnBeforeAddNew;
            Panel.ControlPanelController.OnAfterAddNew += ControlPanelControllerOnAfterAddNew;
            Panel.ControlPanelController.OnFinishedAddNew += ControlPanelControllerOnFinishedAddNew;
            Panel.ControlPanelController.OnBeforeCancelEdit += ControlPanelControllerOnBeforeCancelEdit;
            Panel.ControlPanelController.OnAfterCancelEdit += ControlPanelControllerOnAfterCancelEdit;
            Panel.ControlPanelController.OnBeforeDelete += ControlPanelControllerOnBeforeDelete;
            Panel.ControlPanelController.OnAfterDelete += ControlPanelControllerOnAfterDelete;
            Panel.ControlPanelController.OnEndEdit += ControlPanelControllerOnEndEdit;
            Panel.ControlPanelController.OnSave += ControlPanelControllerOnSave;
            Panel.ControlPanelController.OnAfterSave += ControlPanelControllerOnAfterSave;
            Panel.ControlPanelController.OnSavingFinished += ControlPanelControllerOnSavingFinished;
            Panel.ControlPanelController.OnSavingFailed += ControlPanelControllerOnSavingFailed;
        }

        /// <summary>
        /// Ends the update that OnEndEdit started and resumes binding. The current cell is
        /// reactivated at its same position and its row repainted, so the row shows the values just
        /// saved.
        /// </summary>
        private void ControlPanelControllerOnSavingFinished()
        {
            CurrentCell.Deactivate(false);
            CurrentCell.Activate(CurrentCell.RowIndex, CurrentCell.ColIndex, GridSetCurrentCellOptions.None);
            Binder.ResumeBinding();
            EndUpdate();
            RefreshRange(GridRangeInfo.Row(CurrentCell.RowIndex));
        }

        /// <summary>
        /// On a failed save, the update and binding are released as on success. The binder then
        /// re-enters edit mode, so the row stays open with the user's changes.
        /// </summary>
        private void ControlPanelControllerOnSavingFailed()
        {
            Binder.ResumeBinding();
            EndUpdate();
            Binder.BeginEdit();
        }

        /// <summary>
        /// Takes focus back before saving if another control holds it.
        /// </summary>
        private void ControlPanelControllerOnSave()
        {
            if (!Focused)
            {
                Focus();
            }
        }

        /// <summary>
        /// Virtual, so derived grids can change how the view is restored after a save. Here the
        /// current row is scrolled into view and the grid repainted.
        /// </summary>
        protected virtual void ControlPanelControllerOnAfterSave()
        {
            ScrollCellInView(GridRangeInfo.Row(CurrentCell.RowIndex));
            Refresh();
        }

        /// <summary>
        /// Runs when the controller ends editing. First, each filtered dictionary column other than
        /// the current one is checked: if a non-empty value's displayed text has no exact match in
        /// the dictionary, the value is cleared to DBNull. The value is read from the grid and
        /// falls back to the controller. The method then commits the cell and binder edits, and
        /// leaves an update open for the save handlers to close.
        /// </summary>
        private void ControlPanelControllerOnEndEdit()
        {
            if (GridBoundColumns.Count > 0)
            {
                foreach (GridBoundColumn column in GridBoundColumns)
                {
                    IMyDictionary dictionary = column.StyleInfo.DataSource as IMyDictionary;
                    if (dictionary != null && dictionary.Filtered)
                    {
                        int colIndex = Binder.NameToColIndex(column.MappingName);
                        // The current column is skipped, and so is any column with drop-down style
                        // 0.
                        if (CurrentCell.ColIndex != colIndex && column.StyleInfo.DropDownStyle != 0)
                        {
                            object value;
                            if (!GetCellValue(column.MappingName, out value))
                            {
                                value = Panel.ControlPanelController.GetCellValue(column.MappingName);
                            }
                            object text = Panel.GetCellText(column.MappingName);
                            // A missing text is treated as an empty string, so the exact-match
                            // lookup still runs.
                            if (text == null)
                            {
                                text = string.Empty;
                            }
                            if (string.IsNullOrEmpty(dictionary.FindStringExact(text.ToString(), false)) && !string.IsNullOrEmpty(value.ToString()))
                            {
                                Panel.ControlPanelController.SetCellValue(column.MappingName, DBNull.Value);
                            }
                        }
                    }
                }
            }

            // Writes column 1's value of the current row back to itself through the indexer before
            // the edit is committed.
            int rowIndex = CurrentCell.RowIndex;
            object cellValue = base[rowIndex, 1].CellValue;
            base[rowIndex, 1].CellValue = cellValue;

            // IsOnEndEdit stays true only while the cell and binder edits are being committed, so
            // other handlers can tell that state apart.
            IsOnEndEdit = true;
            CurrentCell.EndEdit();
            try
            {
                Binder.EndEdit();
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd test1", ex, true);
            }
            IsOnEndEdit = false;
            CurrentCell.Deactivate(false);
            BeginUpdate();
        }

        /// <summary>
        /// Clears the selection and suspends painting. The matching EndUpdate is in OnAfterDelete.
        /// </summary>
        private void ControlPanelControllerOnBeforeDelete()
        {
            Selections.Clear();
            BeginUpdate();
        }

        private void ControlPanelControllerOnAfterDelete()
        {
            EndUpdate();
            Refresh();
        }

        /// <summary>
        /// The cell editor is cancelled before the binder, so the editor's pending text is dropped
        /// before the row edit is rolled back.
        /// </summary>
        private void ControlPanelControllerOnBeforeCancelEdit()
        {
            CurrentCell.CancelEdit();
            Binder.CancelEdit();
        }

        private void ControlPanelControllerOnAfterCancelEdit()
        {
            Refresh();
            if (!Focused)
            {
                Focus();
            }
        }

        /// <summary>
        /// Virtual hook run after a new row is complete. By default it scrolls the current cell
        /// into view.
        /// </summary>
        protected virtual void ControlPanelControllerOnFinishedAddNew()
        {
            ScrollCellToCurrentCell();
        }

        /// <summary>
        /// For dekret panels, each konto column becomes read-only when the controller holds DBNull
        /// for it. So only an account already filled in can be edited.
        /// </summary>
        private void ControlPanelControllerOnBeforeBeginEdit()
        {
            if (isDekret)
            {
                GetColStyleInfo("konto_wn").ReadOnly = Panel.ControlPanelController.GetCellValue("konto_wn") == DBNull.Value;
                GetColStyleInfo("konto_ma").ReadOnly = Panel.ControlPanelController.GetCellValue("konto_ma") == DBNull.Value;
                Refresh();
            }
            if (invokingEdit)
            {
                invokingEdit = false;
                if (CurrentCell.ColIndex == 0)
                {
                    // Finds the first column that is neither hidden nor disabled. GridBoundColumns
                    // is zero-based but grid columns start at 1 after the row header, hence the i
                    // + 1. For example, if column 1 is hidden and column 2 is enabled, the result
                    // is 2. If no column qualifies, the result stays -1 and the cursor does not
                    // move.
                    int firstEditableCol = -1;
                    for (int i = 0; i < GridBoundColumns.Count; i++)
                    {
                        if (!Model.HideCols[i + 1] && GridBoundColumns[i].StyleInfo.Enabled)
                        {
                            firstEditableCol = i + 1;
                            break;
                        }
                    }
                    if (firstEditableCol > 0)
                    {
                        CurrentCell.MoveTo(CurrentCell.RowIndex, firstEditableCol);
                    }
                }
                // The binder edit opens before the cell editor, so the cell's edit runs inside an
                // open row edit.
                Binder.BeginEdit();
                CurrentCell.BeginEdit();
            }
        }

        private void ControlPanelControllerOnBeforeAddNew()
        {
            // A new dekret row starts with both konto columns editable, undoing any read-only
            // state set for the previous row.
            if (isDekret)
            {
                Panel.Grid.GetColStyleInfo("konto_wn").ReadOnly = false;
                Panel.Grid.GetColStyleInfo("konto_ma").ReadOnly = false;
                Panel.Grid.Refresh();
            }
            Focus();
            // The matching EndUpdate comes in BeginEditInCurrentCell, which AddNew calls once the
            // new row is filled.
            BeginUpdate(BeginUpdateOptions.None);
        }

        private void ControlPanelControllerOnAfterAddNew()
        {
            // Data rows are numbered from 1, so row RecordCount is the last record. With 10
            // records, the cursor moves to row 10, where the new row was added.
            ScrollCellInView(GridRangeInfo.Row(CurrentCell.RowIndex));
            if (Binder != null && GridRangeInfo.Row(Binder.RecordCount) != null)
            {
                CurrentCell.MoveTo(GridRangeInfo.Row(Panel.Grid.Binder.RecordCount));
            }
        }

        /// <summary>
        /// When focus leaves a combo-box cell during editing, the typed text is turned into its
        /// dictionary key. This happens only when the drop-down style is 3, the source is a
        /// dictionary and the cell has no recorded error. The key must map back to exactly the same
        /// text, so partial or ambiguous input is left as it is.
        /// </summary>
        private void MyGridDataBoundGrid_LostFocus(object sender, EventArgs e)
        {
            if (Panel == null)
            {
                return;
            }
            if (Panel.ControlPanelController.IsEdit && CurrentCell.Renderer is Grid.MyGridComboBoxCellRenderer)
            {
                if (!CellErrors.ContainsKey(CurrentCell.RowIndex.ToString() + "," + CurrentCell.ColIndex.ToString()))
                {
                    string text = CurrentCell.Renderer.ControlText;
                    GridStyleInfo style = Model[CurrentCell.RowIndex, CurrentCell.ColIndex];
                    if (((IMyEdenGrid)this)[CurrentCell.RowIndex, CurrentCell.ColIndex].DropDownStyle == (GridDropDownStyle)3 && CurrentCell.Renderer.StyleInfo.DataSource is IMyDictionary)
                    {
                        IMyDictionary dictionary = CurrentCell.Renderer.StyleInfo.DataSource as IMyDictionary;
                        string key = dictionary.FindKey(text);
                        KeyValuePair<string, string> item;
                        if (key != null && dictionary.GetItem(key, out item) && text == item.Value)
                        {
                            // For Int64 cells the key is parsed to a long, so a key "12" is stored
                            // as 12L. Other cell types get the key string itself.
                            if (Type.GetTypeCode(style.CellValueType) == TypeCode.Int64)
                            {
                                style.CellValue = long.Parse(item.Key);
                            }
                            else
                            {
                                style.CellValue = item.Key;
                            }
                            CurrentCell.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A double-click on the header row (row 0) saves the panel's sort id before the base
        /// handling and loads it back afterwards.
        /// </summary>
        protected override void OnCellDoubleClick(GridCellClickEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                Panel.SaveSortId();
            }
            base.OnCellDoubleClick(e);
            if (e.RowIndex == 0)
            {
                Panel.LoadSortId();
            }
        }

        /// <summary>
        /// WM_SETFOCUS's WParam is the window that lost the focus: the focus given back by the grid's own cell editor
        /// (its Deactivate, SetGridFocus) has not left the cell, so GotFocus does not enter it again, nor after a lookup's pick.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x0007 is WM_SETFOCUS. The flag is worked out before the base handler raises
            // GotFocus, which reads it.
            if (m.Msg == 0x0007)
                focusFromEditor = Contains(FromHandle(m.WParam));
            base.WndProc(ref m);
        }

        /// <summary>
        /// On focus, the current data row is repainted. In edit mode the column's field algorithm
        /// runs for the current column, unless that cell has a recorded error, the focus came from its editor or a lookup's pick gives it back.
        /// </summary>
        private void MyGridDataBoundGrid_GotFocus(object sender, EventArgs e)
        {
            // Getting focus clears the flag that marks focus as leaving.
            loosingFocus = false;
            if (CurrentCell.RowIndex > 0)
            {
                RefreshRange(GridRangeInfo.Row(CurrentCell.RowIndex));
                // The field algorithm is skipped when the panel's PrzepisywanieZKropek flag is
                // set, as well as in the cases the summary above lists.
                if (Panel.ControlPanelController.IsEdit && !focusFromEditor && !Panel.PrzepisywanieZKropek)
                {
                    int colIndex = CurrentCell.ColIndex;
                    if (!CellErrors.ContainsKey(CurrentCell.RowIndex.ToString() + "," + colIndex.ToString()) && colIndex > 0)
                    {
                        // Grid column colIndex maps to GridBoundColumns[colIndex - 1] because
                        // column 0 is the row header. For example, column 3 uses entry 2. A column
                        // index beyond the bound columns falls through to the message below.
                        if (colIndex <= GridBoundColumns.Count)
                        {
                            string mappingName = GridBoundColumns[colIndex - 1].MappingName;
                            Panel.ControlPanelController.RunAlgorCv(1, mappingName);
                            return;
                        }
                        Messages.ShowMessage("Blad focus, Column count = " + GridBoundColumns.Count.ToString(), "Komunikat", MessageBoxButtons.OK, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only outside edit mode, on a left click. If the click lands on a disabled cell in
        /// another row, the cursor moves to that row and keeps its column. RunAlgorAv(34) then runs
        /// on every such click, even when the row does not change.
        /// </summary>
        private void MyGridDataBoundGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (!Panel.ControlPanelController.IsEdit && e.Button == MouseButtons.Left)
            {
                Point point = new Point(e.X, e.Y);
                int rowIndex, colIndex;
                PointToRowCol(point, out rowIndex, out colIndex);
                if (CurrentCell.RowIndex != rowIndex && !base[rowIndex, colIndex].Enabled)
                {
                    CurrentCell.MoveTo(rowIndex, CurrentCell.ColIndex);
                }
                Panel.ControlPanelController.RunAlgorAv(34);
            }
        }

        /// <summary>
        /// Rebuilds the whole context menu. A strip that already exists is detached and disposed
        /// first, so calling this again replaces the menu.
        /// </summary>
        private void SetContextMenu()
        {
            if (ContextMenuStrip != null)
            {
                ContextMenuStrip oldMenu = ContextMenuStrip;
                ContextMenu = null;
                oldMenu.Dispose();
            }
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            ContextMenuStrip.Renderer = new EdenToolStripRenderer();

            hideSelectedCols = new ToolStripMenuItem("Ukryj zaznaczone kolumny");
            hideSelectedCols.Image = DalvofenPar.GetImage("contents");
            hideSelectedCols.Click += HideSelectedCols_Click;
            ContextMenuStrip.Items.Add(hideSelectedCols);
            ContextMenuStrip.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem sortItem = new ToolStripMenuItem("Sortowanie");
            sortItem.Image = DalvofenPar.GetImage("view");
            ToolStripMenuItem sortDefItem = new ToolStripMenuItem("Domyślne");
            sortDefItem.Click += SortDef_Click;
            sortItem.DropDownItems.Add(sortDefItem);
            sortItem.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem sortChooseItem = new ToolStripMenuItem("Zaawansowane");
            sortChooseItem.Click += SortChoose_Click;
            sortItem.DropDownItems.Add(sortChooseItem);
            ContextMenuStrip.Items.Add(sortItem);

            colHide = new ToolStripMenuItem("Ukrywanie kolumn");
            colHide.Image = DalvofenPar.GetImage("zamien2");
            ToolStripMenuItem showAllItem = new ToolStripMenuItem("Pokaż wszystkie");
            showAllItem.Click += ShowAll_Click;
            colHide.DropDownItems.Add(showAllItem);
            colHide.DropDownItems.Add(new ToolStripSeparator());
            // The per-column entries of the hiding submenu are added after "show all" and its
            // separator.
            SetHideColumnContextMenu();
            ContextMenuStrip.Items.Add(colHide);

            ToolStripMenuItem exportItem = new ToolStripMenuItem("Eksport");
            exportItem.Image = DalvofenPar.GetImage("copy2");
            ToolStripMenuItem exportXlsxItem = new ToolStripMenuItem("Eksportuj do Excel (xlsx)");
            exportXlsxItem.Image = DalvofenPar.GetImage("excel");
            exportXlsxItem.Click += ExportXls2;
            exportItem.DropDownItems.Add(exportXlsxItem);
            ToolStripMenuItem exportPdfItem = new ToolStripMenuItem("Eksportuj do Pdf");
            exportPdfItem.Image = DalvofenPar.GetImage("pdf");
            exportPdfItem.Click += ExportPdf;
            exportItem.DropDownItems.Add(exportPdfItem);
            ToolStripMenuItem exportCsvItem = new ToolStripMenuItem("Eksportuj do Excel (csv)");
            exportCsvItem.Image = DalvofenPar.GetImage("excel");
            exportCsvItem.Click += ExportCsv;
            exportItem.DropDownItems.Add(exportCsvItem);
            ContextMenuStrip.Items.Add(exportItem);

            // The help panel editing entries appear only for the user group checked by
            // UserDataProvider.IsTelbetix.
            if (UserDataProvider.IsTelbetix)
            {
                ToolStripMenuItem helpEditItem = new ToolStripMenuItem("Help Panel Edit");
                helpEditItem.Image = DalvofenPar.GetImage("tree4b");
                helpEditItem.Click += HelpPanel_Edit_Click;
                ContextMenuStrip.Items.Add(helpEditItem);
                ToolStripMenuItem helpShowItem = new ToolStripMenuItem("Help Panel Show");
                helpShowItem.Image = DalvofenPar.GetImage("tree4b");
                helpShowItem.Click += HelpPanel_Show_Click;
                ContextMenuStrip.Items.Add(helpShowItem);
            }

            ToolStripMenuItem printPreviewItem = new ToolStripMenuItem("Podgląd wydruku");
            printPreviewItem.Image = DalvofenPar.GetImage("zamien");
            printPreviewItem.Click += PrintPreview;
            ContextMenuStrip.Items.Add(printPreviewItem);

            ToolStripMenuItem annexItem = new ToolStripMenuItem("Załączniki");
            annexItem.Image = DalvofenPar.GetImage("tree4b");
            annexItem.Click += GetAnnex_Click;
            ContextMenuStrip.Items.Add(annexItem);

            ToolStripMenuItem signatureItem = new ToolStripMenuItem("Sygnatura systemowa");
            signatureItem.Image = DalvofenPar.GetImage("help");
            signatureItem.Click += ViewProd_Click;
            ContextMenuStrip.Items.Add(signatureItem);

            ToolStripMenuItem copyItem = new ToolStripMenuItem("Kopiuj");
            copyItem.Image = DalvofenPar.GetImage("wklej");
            copyItem.Click += CopyItem_Click;
            ContextMenuStrip.Items.Add(copyItem);

            ToolStripMenuItem memoryItem = new ToolStripMenuItem("Zwolnij pamięć");
            memoryItem.Image = DalvofenPar.GetImage("eraser");
            memoryItem.Click += RefreshMemory_Click;
            ContextMenuStrip.Items.Add(memoryItem);

            ToolStripMenuItem refreshItem = new ToolStripMenuItem("Odśwież dane");
            refreshItem.Image = DalvofenPar.GetImage("cofnij");
            refreshItem.Click += RefreshItem_Click;
            ContextMenuStrip.Items.Add(refreshItem);
        }

        private void HelpPanel_Edit_Click(object sender, EventArgs e)
        {
            // The panel's name is saved under ":helppanel" in the form's view before the HELPPANEL
            // panel opens, so that value is in place when the panel appears.
            Panel.MyForm.SaveView(":helppanel", Panel.Name);
            EdenControlsEventMethods.OpenPanel(Panel, "HELPPANEL");
        }

        private void HelpPanel_Show_Click(object sender, EventArgs e)
        {
            // Shows help only outside edit mode. During editing the click does nothing.
            if (!Panel.ControlPanelController.IsEdit)
            {
                Panel.ControlPanelController.RunAlgor("HELPPANEL", 0);
            }
        }

        private void ViewProd_Click(object sender, EventArgs e)
        {
            // The version string gets four spaces added before its first three characters are
            // dropped, so Substring(3) never throws on a short value. For example, "ab" becomes
            // "ab    ", and the remainder shown is three spaces.
            string version = MyForm.Interview[":version"].ToString();
            version += "    ";
            version = version.Substring(3);
            Messages.ShowMessage("Sygnatura " + version, "Komunikat", MessageBoxButtons.OK, 0, 0);
        }

        /// <summary>
        /// Forces a garbage collection, then records the available-memory text under ":memory" in
        /// the form's view.
        /// </summary>
        private void RefreshMemory_Click(object sender, EventArgs e)
        {
            GC.Collect();
            string memory = OsInfoHelper.MemoryAvailable();
            MyForm.SaveView(":memory", memory);
            // The status text joins the stored year and month, each defaulting to an empty string,
            // with the memory figure. It is updated only when a status strip exists.
            if (MyForm.StatusStip != null)
            {
                MyForm.StatusStip.RokMc.Text = "Rok " + MyForm.ReadView(":rokKal", "").ToString() + "  Mc " + MyForm.ReadView(":mcKal", "").ToString() + "    " + memory;
            }
        }
    }
}
