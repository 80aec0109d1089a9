/*
 * Drives a Syncfusion data-bound grid: it supplies sort directions for header cells, handles
 * current-cell moves and keys, registers custom cell models, and colours cells while they are
 * drawn. CurrentCellMoving runs before CurrentCellMoved and hands it moveFromColIndex. Moving also
 * decides whether a move is cancelled, using CellErrors, Validate and RunAlgorCv. Moved then
 * writes the status strip and runs the column algorithms. The column indices colorCol, colorCol2,
 * kontoWnColIdx and kontoMaColIdx are found in the DalvofenCompleted handler and later read by
 * PrepareViewStyleInfo, and bzKolor must be filled by HarmPL4Kolor before the BZ styling handler
 * reads it.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System.ComponentModel;
using Syncfusion.Collections;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Eden.Src.Gui.Controls.Calendar;
using Eden.Src.Gui.Controls.Grid;
using Syncfusion.XlsIO;
using QualaTro.Algor;

namespace Eden.Src.Gui.Controls {
    public partial class MyGridDataBoundGrid : GridDataBoundGrid, IMyEdenGrid {

        // uzupelnia informacje o sortowaniu dla kolumn w wierszu zerowym
        [System.Diagnostics.DebuggerNonUserCode()]
        void Model_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e) {
            // Row 0 is the header row, and grid columns are offset by one from GridBoundColumns
            // because column 0 is the row header, so ColIndex 3 reads GridBoundColumns[2]; the
            // Count check avoids indexing an empty column list.
            if (e.RowIndex == 0 && e.ColIndex>0 && GridBoundColumns.Count>0) {
                String mappingName= GridBoundColumns[e.ColIndex-1].MappingName;

                ListSortDirection sortDirection;
                // Tag is set only when the controller reports a direction for this mapping name;
                // otherwise the header style keeps whatever Tag it had.
                if (Panel.ControlPanelController.TryGetSortDirectionForColumn(mappingName, out sortDirection))
                    e.Style.Tag = sortDirection;
            }
        }

        /// <summary>
        /// CurrentCellMoving calls Validate again whenever this flag is false and clears it when it
        /// cancels a move over an error; CurrentCellMoved clears it after each move made while the
        /// panel is not validating.
        /// </summary>
        public bool CurrentCellValidatingProcessed {
            get {
                return this.currentCellValidatingProcessed;
            }
            set {
                this.currentCellValidatingProcessed = value;
            }
        }

        /// <summary>
        /// Runs after a move completes. It refreshes the status strip, then in edit mode runs
        /// RunAlgorCv with 3 for the column just left and with 1 for the column entered, and
        /// finally selects the editor text.
        /// </summary>
        private void MyGridDataBoundGrid_CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e) {
            // Returns before the flag reset, so moves made during panel validation leave
            // currentCellValidatingProcessed unchanged.
            if (Panel.IsValidating)
                return;

            currentCellValidatingProcessed = false;

            // The status strip is skipped while binding is suspended, so it does not update row by
            // row during held-key scrolling (see KeyDown); indices above 0 exclude the header row
            // and header column.
            if (!Panel.ControlPanelController.IsBindingSuspended && CurrentCell.ColIndex > 0 && CurrentCell.RowIndex > 0 && Panel.MyForm != null) {
                var value = Panel.GetCellTextHint(CurrentCell.RowIndex, CurrentCell.ColIndex);
                try {
                    DateTime d;
                    // The type check compares the type's full name as a string. The week number is
                    // appended only when the hint text parses as a DateTime. If anything in the
                    // try throws, the assignment never happens, so value keeps the plain hint.
                    if (GridBoundColumns.Count > 0 && Panel.GetCellType(CurrentCell.ColIndex).ToString() == "System.DateTime" && DateTime.TryParse(value, out d)) {
                        value = value + "        T = " + MyCalendarHelper.GetIso8601WeekOfYear(d);
                    }
                } catch (Exception) {
                }
                // Newlines become spaces, tabs become eight spaces and carriage returns are
                // dropped, so the status strip shows the value on one line.
                Panel.MyForm.StatusStip.CellValue.Text = value.Replace("\n", " ").Replace("\t", "        ").Replace("\r", "");
                // Keeps the bound-column lookup in range: with 5 bound columns, ColIndex 1 to 5
                // pass and read entries 0 to 4.
                if (GridBoundColumns.Count >= CurrentCell.ColIndex) {
                    value = GridBoundColumns[CurrentCell.ColIndex - 1].HeaderText + ":  ";
                    Panel.MyForm.StatusStip.HeaderText.Text = value.Replace("\n", " ").Replace("\t", "        ");
                }
            }


            if (Panel.ControlPanelController.IsEdit) {
                // moveFromColIndex was captured in CurrentCellMoving; the error key pairs the
                // current (new) row with that old column, for example "4,2", in the "row,col"
                // format used by CellErrors.
                int mfColIndex = this.moveFromColIndex;
                if (!CellErrors.ContainsKey(this.CurrentCell.RowIndex.ToString() + "," + mfColIndex.ToString()) && mfColIndex > 0) {
                    String mappingName = GridBoundColumns[mfColIndex - 1].MappingName;
                    // Code 3 is passed for the column that was left; it is skipped when that cell
                    // has a CellErrors entry or when no column was recorded (index 0).
                    Panel.ControlPanelController.RunAlgorCv(3, mappingName);
                }
            }

            if (Panel.ControlPanelController.IsEdit) {
                if (!CellErrors.ContainsKey(this.CurrentCell.RowIndex.ToString() + "," + CurrentCell.ColIndex.ToString()) && CurrentCell.ColIndex > 0) {
                    String mappingName = GridBoundColumns[CurrentCell.ColIndex - 1].MappingName;
                    // Code 1 is passed for the column just entered, unless that cell has a
                    // CellErrors entry or is the row header.
                    Panel.ControlPanelController.RunAlgorCv(1, mappingName);
                }
            }

            // Only renderers implementing IMyGridRenderer get SelectAll, which selects the new
            // cell's editor text as soon as it is entered.
            if (Panel.ControlPanelController.IsEdit && this.CurrentCell.Renderer is IMyGridRenderer) {
                ((IMyGridRenderer)this.CurrentCell.Renderer).SelectAll();
            }
        }

        /// <summary>
        /// The handler removes itself first, so one subscription gives one run.
        /// </summary>
        void GetInstance_DalvofenCompleted(object sender, EventArgs e) {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= new EventHandler(GetInstance_DalvofenCompleted);

            // przepatrzenie całej rodziny zawierającej kontrolkę - jeżeli jest MyForm -  zakończenie szukania
            // inaczej znalezienie pierwszej MyControl kontrolki lub MyTabPageAdv kontrolki
            bool controlPageFound = false;
            // Walks up the parent chain and stops at the first MyForm. The first MyTabPageAdv met
            // becomes FocusPage. Each MyControl met before any tab page is assigned to FocusOkno
            // in turn, so the last one assigned is the outermost MyControl below that tab page or
            // form. A FocusControl is claimed only where none is set yet.
            for (Control ctrl = this; ctrl != null; ctrl = ctrl.Parent) {
                if (ctrl is MyForm)
                    break;

                if (ctrl is MyTabPageAdv && !controlPageFound) {
                    FocusPage = (MyTabPageAdv)ctrl;

                    if (FocusPage.FocusControl == null) {
                        Panel.SetGridFocus(true);
                        FocusPage.FocusControl = this;
                    }
                    controlPageFound = true;
                }
                if (ctrl is MyControl && !controlPageFound) {
                    FocusOkno = (MyControl)ctrl;

                    if (FocusOkno.FocusControl == null) {
                        Panel.SetGridFocus(false);
                        FocusOkno.FocusControl = this;
                    }
                }
            }

            this.BringToFront();

            // These lookups fill the column indices that PrepareViewStyleInfo reads. The code
            // treats -1 as "not found" and then tries the f_-prefixed name; a colorCol still at -1
            // sends painting down the default-gradient path.
            colorCol = Binder.NameToColIndex("icolor");
            colorCol2 = Binder.NameToColIndex("icolor2");

            if (colorCol == -1)
                colorCol = Binder.NameToColIndex("f_icolor");
            if (colorCol2 == -1)
                colorCol2 = Binder.NameToColIndex("f_icolor2");

            // These indices mark the two account columns that get the highlight when isDekret is
            // set.
            kontoMaColIdx = Binder.NameToColIndex("konto_ma");
            kontoWnColIdx = Binder.NameToColIndex("konto_wn");

            SetContextMenu();
        }

        /// <summary>
        /// Outside edit mode, and for panels other than the four named, each KeyDown of Down, Up,
        /// PageDown (Keys.Next) or PageUp (Keys.Prior) adds one to recordsMovedCount. Binding is
        /// suspended exactly at the third, for example when auto-repeat comes from a held key.
        /// Later repeats pass 3 and call nothing more until KeyUp resumes binding and resets the
        /// count.
        /// </summary>
        virtual protected void MyGridDataBoundGrid_KeyDown(object sender, KeyEventArgs e) {

            if (!Panel.ControlPanelController.IsEdit && Panel.Name != "GKONTO" && Panel.Name != "PRR06SPECAN" && Panel.Name != "PRR06SKSPEC" && Panel.Name != "PRR08SPEC") {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior) {
                    recordsMovedCount++;
                    if (recordsMovedCount == 3)
                        Panel.ControlPanelController.SuspendBinding();
                }
            }
        }

        private void MyGridDataBoundGrid_KeyUp(object sender, KeyEventArgs e) {
            // Any key released under the same panel and edit conditions resumes binding and resets
            // the counter, whether or not the count reached 3.
            if (!Panel.ControlPanelController.IsEdit && Panel.Name != "GKONTO" && Panel.Name != "PRR06SPECAN" && Panel.Name != "PRR06SKSPEC" && Panel.Name != "PRR08SPEC") {
                Panel.ControlPanelController.ResumeBinding();
                recordsMovedCount = 0;
            }
        }


        /// <summary>
        /// Registers the custom cell models under string names; a column style whose CellType
        /// equals one of these names is drawn and edited by the matching model.
        /// </summary>
        private void AddCellModels() {
            Model.CellModels.Add("MyCheckBox", new MyGridCheckBoxCellModel(Model));
            Model.CellModels.Add("MyDateTimePicker", new MyGridDateTimePickerCellModel(Model));
            Model.CellModels.Add("MyMaskEdit", new MyGridMaskEditCellModel(Model));
            Model.CellModels.Add("MyCurrency", new MyGridCurrencyCellModel(Model));
            Model.CellModels.Add("MyTextBox", new MyGridTextBoxCellModel(Model));
            Model.CellModels.Add("MyKropki", new MyGridKropkiCellModel(Model));
            Model.CellModels.Add("MyComboBox", new MyGridComboBoxCellModel(Model));
            Model.CellModels.Add("MyKonto", new KontoCellModel(Model));
            Model.CellModels.Add("MyKontrPerso", new MyGridKontrPersoCellModel(Model));
            Model.CellModels.Add("MyMemo", new MyGridMemoCellModel(Model));
            Model.CellModels.Add("MyButton", new MyGridButtonCellModel(Model));
            Model.CellModels.Add("MyTimePicker", new MyGridTimePickerCellModel(Model));
            Model.CellModels.Add("MyDeklaracje", new MyGridDeklaracjeCellModel(Model));
        }

        /// <summary>
        /// Runs before a move and can cancel it. It validates the cell being left, records its
        /// column for CurrentCellMoved, confines edit-mode moves to one row, and lets RunAlgorCv
        /// code 2 veto same-row moves. Outside edit mode, on a row change, it checks the RTF editor
        /// for certain panels.
        /// </summary>
        private void MyGridDataBoundGrid_CurrentCellMoving(object sender, GridCurrentCellMovingEventArgs e) {
            var currentCell = CurrentCell;

            if (Panel.IsValidating)
                return;

            if (Panel.ControlPanelController.IsEdit) {
                // Validate runs when the flag is false or when the cell being left already has an
                // error. If an error remains afterwards and the column's ValType is 2 or 3, the
                // move is cancelled and the flag cleared so the next attempt validates again. With
                // any other ValType the move goes ahead despite the error.
                if (!currentCellValidatingProcessed || CellErrors.ContainsKey(currentCell.MoveFromRowIndex.ToString() + "," + currentCell.MoveFromColIndex.ToString())) {
                    currentCell.Validate();
                    if (CellErrors.ContainsKey(currentCell.MoveFromRowIndex.ToString() + "," + currentCell.MoveFromColIndex.ToString())) {
                        ColumnParams clParams = Panel.PanelParams.Columns[GridBoundColumns[currentCell.MoveFromColIndex - 1].MappingName];
                        if (clParams.ValType == 2 || clParams.ValType == 3) {
                            e.Cancel = true;
                            currentCellValidatingProcessed = false;
                            return;
                        }
                    }
                }
            }

            // Recorded before the row-change check, so it holds the left column even for a move
            // cancelled below; CurrentCellMoved only runs, and reads it, after a move that
            // completes.
            moveFromColIndex = currentCell.MoveFromColIndex;
            // In edit mode, any move to a different row is cancelled once the target is known
            // (IsInMoveTo), so editing stays on one record.
            if (Panel.ControlPanelController.IsEdit && currentCell.IsInMoveTo && currentCell.MoveFromRowIndex != currentCell.MoveToRowIndex) {
                e.Cancel = true;
                return;
            }

            // For a same-row move in edit mode, "result" is preset to true, so the move is
            // cancelled only if the algorithm run with code 2 turns Algor.Result false. Here
            // CurrentCell still denotes the cell being left. The step is skipped when that cell
            // has an error entry, while the form is closing, or when NoValidMyControl is set.
            if (!CellErrors.ContainsKey(CurrentCell.RowIndex.ToString() + "," + CurrentCell.ColIndex.ToString()) && Panel.ControlPanelController.IsEdit && CurrentCell.ColIndex > 0 && currentCell.IsInMoveTo &&
                currentCell.MoveFromRowIndex == currentCell.MoveToRowIndex && !Panel.MyForm.CloseForma && !Panel.MyForm.NoValidMyControl) {
                Panel.ControlPanelController.Algor.DodajZmienna("result", true);
                String mappingName = GridBoundColumns[CurrentCell.ColIndex - 1].MappingName;
                Panel.ControlPanelController.RunAlgorCv(2, mappingName);
                if (!Panel.ControlPanelController.Algor.Result)
                    e.Cancel = true;
            }


            // When the column changes in edit mode, the button cell's editor is hidden before
            // leaving.
            if (Panel.ControlPanelController.IsEdit && CurrentCell.Renderer is MyGridButtonCellRenderer && currentCell.IsInMoveTo && currentCell.MoveFromColIndex != currentCell.MoveToColIndex) {
                (CurrentCell.Renderer as MyGridButtonCellRenderer).CellEditor.Hide();
            }

            // Outside edit mode, before the row changes, the "rtf" bottom control gets
            // CheckRTF(false, true) for the panels named below.
            if (!Panel.ControlPanelController.IsEdit && currentCell.MoveFromRowIndex != currentCell.MoveToRowIndex) {

                if (Panel.Name == "PRS08") {
                    Control ctl = DalvofenBuilder.FindBottomControl(Panel, "rtf");
                    if (ctl is RichTextBoxEditorP)
                        (ctl as RichTextBoxEditorP).CheckRTF(false, true);
                }

                if (Panel.Name == "PRR01P" || Panel.Name == "PRR02P") {
                    // For PRR01P and PRR02P the search happens only when Panel2's first child is a
                    // MyTabControlAdv, and only within its selected tab.
                    if (Panel.Panel2.Controls.Count > 0 && Panel.Panel2.Controls[0] is MyTabControlAdv) {
                        Control ctl = DalvofenBuilder.FindBottomControl((Panel.Panel2.Controls[0] as MyTabControlAdv).SelectedTab, "rtf");
                        if (ctl is RichTextBoxEditorP)
                            (ctl as RichTextBoxEditorP).CheckRTF(false, true);
                    }
                }
            }

            // Also reached when the algorithm check above set e.Cancel, because that branch does
            // not return.
            if (Panel.ControlPanelController.IsEdit) {
                Panel.InvokeColumnChanged(GetCurrentCellMappingName());
            }
        }

        /// <summary>
        /// Needs CurrentCell.ColIndex of at least 1, because the row header column has no bound
        /// column.
        /// </summary>
        public String GetCurrentCellMappingName() {
            return GridBoundColumns[CurrentCell.ColIndex-1].MappingName;
        }

        /// <summary>
        /// Styles each cell as it is drawn, and the first branch that fits wins. The order is:
        /// header row, then the current cell, then the row-header tint from colorCol2, then either
        /// the default gradient (no colorCol) or brushes chosen from the colorCol value. Interior
        /// and TextColor are compared before they are assigned, so only changed values are written.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void MyGridDataBoundGrid_PrepareViewStyleInfo(object sender, GridPrepareViewStyleInfoEventArgs e) {

            if (e.RowIndex == 0 && e.ColIndex > 0) {
                // When not locked, blue marks read-only or disabled columns. The ValNotNull test
                // comes after it, so a read-only column that is also not-null ends up red. When
                // Blokada is set, every header is maroon.
                if (!Panel.ControlPanelController.ControlPanelLockController.Blokada) {
                    if (GridBoundColumns.Count > 0) {
                        ColumnParams cparam;
                        if (Panel.PanelParams.Columns.TryGetValue(GridBoundColumns[e.ColIndex - 1].MappingName, out cparam)) {
                            if (cparam.ReadOnly || !cparam.Enabled) {
                                if (e.Style.TextColor != Color.Blue)
                                    e.Style.TextColor = Color.Blue;
                            }

                            if (cparam.ValNotNull && e.Style.TextColor != Color.Red)
                                e.Style.TextColor = Color.Red;
                        }
                    }
                } else {
                    if (e.Style.TextColor != Color.Maroon)
                        e.Style.TextColor = Color.Maroon;
                }
                // Header cells return here and never receive body styling.
                return;
            }

            // The cell that has focus. In edit mode it is white with black text. Otherwise it is
            // gray (210, 210, 210), except in dekret account columns, which turn orange only when
            // "opera" is 3, 4 or 6 and the cell is non-empty and are otherwise left unchanged.
            // Returning here keeps row brushes off the current cell.
            if (CurrentCell.RowIndex == e.RowIndex && CurrentCell.ColIndex == e.ColIndex) {
                // komorka w biezacym wierszu
                if (Panel.ControlPanelController.IsEdit) {
                    e.Style.BackColor = Color.White;
                    e.Style.TextColor = Color.Black;
                } else {
                    if (!isDekret) {
                        e.Style.BackColor = Color.FromArgb(210, 210, 210);
                        e.Style.TextColor = Color.Black;
                    } else {
                        if (kontoWnColIdx == e.ColIndex || kontoMaColIdx == e.ColIndex) {
                            // "opera" is read from the bound record at the list position mapped
                            // from this grid row, not from a grid column.
                            String opkod = Panel.ControlPanelController.GetCellValue(Binder.RowIndexToPosition(e.RowIndex), "opera").ToString();

                            if ((opkod == "3" || opkod == "4" || opkod == "6") && !String.IsNullOrEmpty(this[e.RowIndex, e.ColIndex].CellValue.ToString())) {
                                e.Style.BackColor = Color.FromArgb(255, 133, 98);
                            }
                        } else {
                            e.Style.BackColor = Color.FromArgb(210, 210, 210);
                            e.Style.TextColor = Color.Black;
                        }
                    }
                }
                return;
            }

            // The row header (column 0) takes the brush keyed by the integer in colorCol2.
            // colorCol2 > 0 excludes both "not found" (-1) and column 0 itself. A null value
            // becomes DBNull, whose text does not parse, so no brush applies. The current row
            // picks the focused or unfocused variant.
            if (e.ColIndex == 0 && colorCol2 > 0 && e.RowIndex > 0) {
                int v;
                MyGridBrushInfo brushInfo;
                if (int.TryParse((this[e.RowIndex, colorCol2].CellValue ?? DBNull.Value).ToString(), out v))
                    if (DalvofenBuilder.GetInstance.GridBrushes.TryGetValue(v, out brushInfo)) {

                        if (CurrentCell.RowIndex == e.RowIndex) {
                            if (this.Focused) {
                                // TextColor is updated only when the interior changes, so a cell
                                // whose interior already matches keeps its current text colour.
                                if (e.Style.Interior != brushInfo.BrushInfoCurrentRow) {
                                    e.Style.Interior = brushInfo.BrushInfoCurrentRow;
                                    if (e.Style.TextColor != brushInfo.TextColor)
                                        e.Style.TextColor = brushInfo.TextColor;
                                }
                            } else {
                                if (e.Style.Interior != brushInfo.BrushInfoCurrentRowNotFocussed) {
                                    e.Style.Interior = brushInfo.BrushInfoCurrentRowNotFocussed;
                                    if (e.Style.TextColor != brushInfo.TextColor)
                                        e.Style.TextColor = brushInfo.TextColor;
                                }
                            }
                        } else {
                            if (e.Style.Interior != brushInfo.BrushInfo) {
                                e.Style.Interior = brushInfo.BrushInfo;
                                if (e.Style.TextColor != brushInfo.TextColor)
                                    e.Style.TextColor = brushInfo.TextColor;
                            }
                        }
                    }
            }
            // With no colour column, body cells get the default gradient (focused or unfocused
            // variant on the current row) and dekret account cells get the highlight. The method
            // then returns, so the colorCol lookups below never see -1.
            if (colorCol == -1) {
                if (e.RowIndex > 0 && e.ColIndex > 0) {
                    if (CurrentCell.RowIndex == e.RowIndex) {
                        if (this.Focused) {
                            if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRow) {
                                e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRow;
                                if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                                    e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                            }
                        } else {
                            if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRowNotFocussed) {
                                e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRowNotFocussed;
                                if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                                    e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                            }
                        }
                    } else {
                        if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfo) {
                            e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfo;
                            if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                                e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                        }
                    }
                }

                if (isDekret) {
                    if (kontoWnColIdx == e.ColIndex || kontoMaColIdx == e.ColIndex) {
                        String opkod = Panel.ControlPanelController.GetCellValue(Binder.RowIndexToPosition(e.RowIndex), "opera").ToString();
                        if (opkod == "3" || opkod == "4" || opkod == "6") {
                            if (!String.IsNullOrEmpty(this[e.RowIndex, e.ColIndex].CellValue.ToString())) {
                                e.Style.BackColor = Color.FromArgb(255, 133, 98);
                            }
                        }
                    }
                }
                return;
            }

            int v2;
            // The integer in this row's colorCol selects a brush from GridBrushes. If found,
            // non-dekret body cells use its three variants, while dekret grids only get the
            // account highlight and keep the brush off.
            if (int.TryParse((this[e.RowIndex, colorCol].CellValue ?? DBNull.Value).ToString(), out v2)) {
                MyGridBrushInfo brushInfo;
                if (DalvofenBuilder.GetInstance.GridBrushes.TryGetValue(v2, out brushInfo)) {
                    if (e.RowIndex > 0 && e.ColIndex > 0 && !isDekret) {
                        if (CurrentCell.RowIndex == e.RowIndex) {
                            if (this.Focused) {
                                if (e.Style.Interior != brushInfo.BrushInfoCurrentRow) {
                                    e.Style.Interior = brushInfo.BrushInfoCurrentRow;
                                    if (e.Style.TextColor != brushInfo.TextColor)
                                        e.Style.TextColor = brushInfo.TextColor;
                                }
                            } else {
                                if (e.Style.Interior != brushInfo.BrushInfoCurrentRowNotFocussed) {
                                    e.Style.Interior = brushInfo.BrushInfoCurrentRowNotFocussed;
                                    if (e.Style.TextColor != brushInfo.TextColor)
                                        e.Style.TextColor = brushInfo.TextColor;
                                }
                            }
                        } else {
                            if (e.Style.Interior != brushInfo.BrushInfo) {
                                e.Style.Interior = brushInfo.BrushInfo;
                                if (e.Style.TextColor != brushInfo.TextColor)
                                    e.Style.TextColor = brushInfo.TextColor;
                            }
                        }
                    }

                    if (isDekret) {
                        if (kontoWnColIdx == e.ColIndex || kontoMaColIdx == e.ColIndex) {
                            String opkod = Panel.ControlPanelController.GetCellValue(Binder.RowIndexToPosition(e.RowIndex), "opera").ToString();
                            if (opkod == "3" || opkod == "4" || opkod == "6") {
                                if (!String.IsNullOrEmpty(this[e.RowIndex, e.ColIndex].CellValue.ToString())) {
                                    e.Style.BackColor = Color.FromArgb(255, 133, 98);
                                }
                            }
                        }
                    }

                    return;
                }
                // The value parsed but has no brush. Body cells fall back to the default gradient,
                // and unlike the no-colour-column branch this one does not switch to the unfocused
                // variant.
                if (e.RowIndex > 0 && e.ColIndex > 0 && !isDekret) {
                    if (CurrentCell.RowIndex == e.RowIndex) {
                        if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRow) {
                            e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRow;
                            if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                                e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                        }
                    } else {
                        if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfo) {
                            e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfo;
                            if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                                e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                        }
                    }
                }

                if (isDekret) {
                    if (kontoWnColIdx == e.ColIndex || kontoMaColIdx == e.ColIndex) {
                        String opkod = Panel.ControlPanelController.GetCellValue(Binder.RowIndexToPosition(e.RowIndex), "opera").ToString();
                        if (opkod == "3" || opkod == "4" || opkod == "6") {
                            if (!String.IsNullOrEmpty(this[e.RowIndex, e.ColIndex].CellValue.ToString())) {
                                e.Style.BackColor = Color.FromArgb(255, 133, 98);
                            }
                        }
                    }
                }
                return;
            }
            // The value did not parse, for example a null or non-numeric cell, so body cells get
            // the default gradient, again without a focused or unfocused split.
            if (e.RowIndex > 0 && e.ColIndex > 0) {
                if (CurrentCell.RowIndex == e.RowIndex) {
                    if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRow) {
                        e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfoCurrentRow;
                        if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                            e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                    }
                } else {
                    if (e.Style.Interior != DalvofenPar.GridDefaultCellGradient.BrushInfo) {
                        e.Style.Interior = DalvofenPar.GridDefaultCellGradient.BrushInfo;
                        if (e.Style.TextColor != DalvofenPar.GridDefaultCellGradient.TextColor)
                            e.Style.TextColor = DalvofenPar.GridDefaultCellGradient.TextColor;
                    }
                }
            }

            // Same account-column highlight as the other branches: "opera" 3, 4 or 6 and a
            // non-empty cell give the (255, 133, 98) background.
            if (isDekret && e.RowIndex > 0 && e.ColIndex > 0) {
                if (kontoWnColIdx == e.ColIndex || kontoMaColIdx == e.ColIndex) {
                    String opkod = Panel.ControlPanelController.GetCellValue(Binder.RowIndexToPosition(e.RowIndex), "opera").ToString();
                    if (opkod == "3" || opkod == "4" || opkod == "6") {
                        if (!String.IsNullOrEmpty(this[e.RowIndex, e.ColIndex].CellValue.ToString())) {
                            e.Style.BackColor = Color.FromArgb(255, 133, 98);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colours body cells from column 2 onward from bzKolor, offset by two: column 2 reads
        /// bzKolor[0] and column 29 reads bzKolor[27]. bzKolor must already be filled by
        /// HarmPL4Kolor.
        /// </summary>
        void MyGridDataBoundGrid_PrepareViewStyleInfoBZ(object sender, GridPrepareViewStyleInfoEventArgs e) {
            if (e.ColIndex>=2 && e.RowIndex>0) {
                Color c = bzKolor[e.ColIndex - 2];
                e.Style.BackColor = c;
            }
        }

        /// <summary>
        /// Builds a new 28-entry colour table from the first 28 codes in kolor, which must hold at
        /// least that many; any entries past 28 are ignored. Codes 0 to 3 pick the four fixed
        /// colours and any other value, negatives included, picks the fifth. For example, kolor[5]
        /// = 2 gives bzKolor[5] = (220, 230, 204), which the BZ handler paints in column 7.
        /// </summary>
        public void HarmPL4Kolor(int[] kolor) {
            this.bzKolor = new Color[28];
            Color kolor1 = Color.FromArgb(250, 246, 240);
            Color kolor2 = Color.FromArgb(230, 220, 204);
            Color kolor3 = Color.FromArgb(220, 230, 204);
            Color kolor4 = Color.FromArgb(255, 235, 235);
            Color kolor5 = Color.FromArgb(230, 176, 210);

            for (int j = 0; j < 28; j++) {
                switch (kolor[j])
                {
                    case 0:
                        this.bzKolor[j] = kolor1;
                        break;
                    case 1:
                        this.bzKolor[j] = kolor2;
                        break;
                    case 2:
                        this.bzKolor[j] = kolor3;
                        break;
                    case 3:
                        this.bzKolor[j] = kolor4;
                        break;
                    default:
                        this.bzKolor[j] = kolor5;
                        break;
                }
            }
        }
    }
}
