/*
 * Extends a data-bound grid with cell value reading and writing, barcode entry, selection queries,
 * validation and cleanup, all working through the owning Panel and its ControlPanelController.
 * Reads prefer the live editor of the current cell, so text that is still being typed is visible,
 * and fall back to the stored cell or to the controller when the cell is not current. Barcode
 * handling depends on two cached fields, the barcode status and its column name, which
 * BarcodeStatus fills lazily from the panel's column parameters. Grid rows are turned into data
 * positions through the Binder, because row 0 is the header row. Dispose must run while Panel is
 * still set, since it detaches the controller events through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;
using Eden.Src.Gui.Dict;
using System.IO;
using SyncCell = Syncfusion.Windows.Forms.Grid.GridStyleInfo;
using System.Collections;
using Eden.Src;

namespace Eden.Src.Gui.Controls
{
    public partial class MyGridDataBoundGrid : GridDataBoundGrid, IMyEdenGrid
    {

		/// <summary>
		/// Looks up the Other setting of the column under the current cell; grid column 0 is
		/// skipped, and grid column 3, for example, maps to GridBoundColumns[2], so the result
		/// stays empty when the current column is 0.
		/// </summary>
		public string BarcodeA2
		{
			get
			{
				string result = "";
				int col = CurrentCell.ColIndex;
				if (col > 0)
				{
					string mappingName = GridBoundColumns[col - 1].MappingName;
					result = Panel.PanelParams.Columns[mappingName].Other;
				}
				return result;
			}
		}

		public string BarcodeStatus()
		{
			// The result is cached: once it has been set, even to an empty string when no column
			// matches, the columns are not scanned again. The first column in enumeration order
			// whose GridEdit is "G" or "T" and whose Other is non-empty supplies both the status
			// and _barcodeMappingName.
			if (_barcodeStatus == null)
			{
				_barcodeStatus = string.Empty;
				foreach (var pair in Panel.PanelParams.Columns)
				{
					if (pair.Value.GridEdit == "G" && !String.IsNullOrEmpty(pair.Value.Other))
					{
						_barcodeStatus = pair.Value.Other;
						_barcodeMappingName = pair.Value.MappingName;
						break;
					}
					else if (pair.Value.GridEdit == "T" && !String.IsNullOrEmpty(pair.Value.Other))
					{
						_barcodeStatus = pair.Value.Other;
						_barcodeMappingName = pair.Value.MappingName;
						break;
					}
				}
			}
			return _barcodeStatus;
		}


		protected override void Dispose(bool disposing)
		{
			// Handlers are detached so that the controller and the DalvofenBuilder singleton no
			// longer hold references to this grid. This has to happen before Panel is cleared
			// further down, because the controller is reached through Panel.
			if (disposing)
			{

				GotFocus -= MyGridDataBoundGrid_GotFocus;
				LostFocus -= MyGridDataBoundGrid_LostFocus;

				if (Panel != null)
				{
					Panel.ControlPanelController.OnSavingFinished -= ControlPanelControllerOnSavingFinished;
					Panel.ControlPanelController.OnSavingFailed -= ControlPanelControllerOnSavingFailed;

					Panel.ControlPanelController.OnAfterSave -= ControlPanelControllerOnAfterSave;
					Panel.ControlPanelController.OnSave -= ControlPanelControllerOnSave;
					Panel.ControlPanelController.OnEndEdit -= ControlPanelControllerOnEndEdit;
					Panel.ControlPanelController.OnBeforeCancelEdit -= ControlPanelControllerOnBeforeCancelEdit;
					Panel.ControlPanelController.OnAfterCancelEdit -= ControlPanelControllerOnAfterCancelEdit;
					Panel.ControlPanelController.OnAfterCancelEdit -= ControlPanelControllerOnAfterCancelEdit;
					Panel.ControlPanelController.OnBeforeCancelEdit -= ControlPanelControllerOnBeforeCancelEdit;
					Panel.ControlPanelController.OnFinishedAddNew -= ControlPanelControllerOnFinishedAddNew;
					Panel.ControlPanelController.OnAfterAddNew -= ControlPanelControllerOnAfterAddNew;
					Panel.ControlPanelController.OnBeforeAddNew -= ControlPanelControllerOnBeforeAddNew;
					Panel.ControlPanelController.OnBeforeBeginEdit -= ControlPanelControllerOnBeforeBeginEdit;
				}
				


				PrepareViewStyleInfo -= new GridPrepareViewStyleInfoEventHandler(this.MyGridDataBoundGrid_PrepareViewStyleInfo);

                if (Panel != null)
                {
					Panel.ControlPanelController.BindingResumed -= panel_BindingResumed;
					Panel.ControlPanelController.IsEditChanged -= panel_IsEditChanged;
                }

				DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;

                // The brush and the tooltip are disposed and their fields nulled, so a second
                // Dispose call skips them.
                if (cellDrawnBrush != null)
                {
                    cellDrawnBrush.Dispose();
                    cellDrawnBrush = null;
                }

                if (ToolTip != null)
                {
                    ToolTip.Dispose();
                    ToolTip = null;
                }

				this.FocusOkno = null;
                Panel = null;
			}

			base.Dispose( disposing );

		}

        public string GridSelRowField(string fieldName)
        {
            // Without row selection enabled there is nothing to collect, so the result is an empty
            // string.
            if ((this.AllowSelection & Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row) != Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row)
            {
                return string.Empty;
            }

            string result = string.Empty;
            // Only whole-row ranges count. Each grid row is converted to a data position before
            // the value is read. For example, selected rows 2–3 holding 5 and 7 give "5,7", and a
            // null value adds an empty entry.
            foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo oneRange in this.Selections.Ranges)
            {
                if (oneRange.IsRows)
                {
                    for (int rowIndex = oneRange.Top; rowIndex <= oneRange.Bottom; ++rowIndex)
                    {
                        int pos = this.Panel.Grid.Binder.RowIndexToPosition(rowIndex);
                        result += this.Panel.ControlPanelController.GetCellValue(pos, fieldName)?.ToString() + ",";
                    }
                }
            }

            // Removes the separator left after the last value; an empty selection stays "".
            if (result.EndsWith(","))
            {
                result = result.Substring(0, result.Length - 1);
            }

            return result;
        }

        /// <summary>
        /// Works like GridSelRowField with the field fixed to "id", giving the ids of the selected
        /// rows separated by commas.
        /// </summary>
        public string SelectedRows
        {
            get 
            {
                if ((this.AllowSelection & Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row) != Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row)
                {
                    return string.Empty;
                }

                string result = string.Empty;
                foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo oneRange in this.Selections.Ranges)
                {
                    if (oneRange.IsRows)
                    {
                        for (int rowIndex = oneRange.Top; rowIndex <= oneRange.Bottom; ++rowIndex)
                        {
                            int pos = this.Panel.Grid.Binder.RowIndexToPosition(rowIndex);
                            result += this.Panel.ControlPanelController.GetCellValue(pos, "id")?.ToString() + ",";
                        }
                    }
                }

                if(result.EndsWith(","))
                {
                    result = result.Substring(0, result.Length - 1);
                }

                return result; 
            }
        }

		public void ProcessBuffer(object sender, BarCodeScannedEventArgs e)
		{
			// If the grid is not on a MyForm or has no Panel, the handler detaches itself from
			// every open form and does nothing more.
			MyForm myForm = this.FindForm() as MyForm;

			if (myForm == null || Panel == null)
			{
				foreach(MyForm opendForm in MyForm.OpenedForms)
				{
					opendForm.BarCodeScanned -= ProcessBuffer;
				}
				return;
			}
			
			if (!Panel.MyForm.MyActive) { return; }

			// A scan is accepted only when the current cell's editor has focus, or when the panel
			// or one of its controls is active and the barcode status is "2" or "4". Calling
			// BarcodeStatus here also fills the cached status and column name that the branches
			// below read.
			if (!((this.CurrentCell != null && this.CurrentCell.Renderer != null && this.CurrentCell.Renderer.Control != null && this.CurrentCell.Renderer.Control.Focused) ||
				(myForm.ActiveControl != null && myForm.ActiveControl == this.Panel && (BarcodeStatus() == "2" || BarcodeStatus() == "4")) ||
				(myForm.ActiveControl is MyControl && ((MyControl)myForm.ActiveControl).Panel == this.Panel && (BarcodeStatus() == "2" || BarcodeStatus() == "4"))))
			{ return; }

			// The branch depends on edit mode and status. For the edit-mode branches and status
			// "2", a barcode that passes the EAN13 or EAN39 check is written into the barcode
			// column and RunAlgorCv(4, ...) is run. Status "2" outside edit mode first adds a new
			// record. Status "4" skips the check and passes the code as the "BarCode" variable.
			if (Panel.ControlPanelController.IsEdit && BarcodeA2 == "1")
			{
				if (EdenControlsEventMethods.ValidEAN13(e.BarCode) || EdenControlsEventMethods.ValidEAN39(e.BarCode))
				{
					Panel.ControlPanelController.SetCellValue(_barcodeMappingName, e.BarCode);
					Panel.ControlPanelController.RunAlgorCv(4, _barcodeMappingName);
				}
			}
			else if (!Panel.ControlPanelController.IsEdit && _barcodeStatus == "2")
			{
				Panel.AddNew();
				if (EdenControlsEventMethods.ValidEAN13(e.BarCode) || EdenControlsEventMethods.ValidEAN39(e.BarCode))
				{
					Panel.ControlPanelController.SetCellValue(_barcodeMappingName, e.BarCode);
					Panel.ControlPanelController.RunAlgorCv(4, _barcodeMappingName);
				}
			}
			else if (Panel.ControlPanelController.IsEdit && _barcodeStatus == "3")
			{
				if (EdenControlsEventMethods.ValidEAN13(e.BarCode) || EdenControlsEventMethods.ValidEAN39(e.BarCode))
				{
					Panel.ControlPanelController.SetCellValue(_barcodeMappingName, e.BarCode);
					Panel.ControlPanelController.RunAlgorCv(4, _barcodeMappingName);
				}
			}
			else if (_barcodeStatus == "4")
			{
				Panel.ControlPanelController.Algor.DodajZmienna("BarCode", e.BarCode);
				Panel.ControlPanelController.RunAlgorCv(4, _barcodeMappingName);
			}

			bufferProcessed = true;

		}
		private void Loguj(string line)
		{
			using (System.IO.TextWriter txt = new System.IO.StreamWriter("c:\\log.txt"))
			{
				txt.WriteLine(line);
				txt.Flush();
			}
		}

		/// <summary>
		/// Exposes the flag that MyLoosingFocus sets.
		/// </summary>
		public bool LoosingFocus
		{
			get { return loosingFocus; }
		}

		public void MyLoosingFocus(bool value)
		{
			loosingFocus = value;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// While editing, a click on a data row is swallowed when it lands in the row header
			// column or on any row other than the current one, because base.OnMouseDown is never
			// called. The current cell therefore cannot leave the edited row by mouse. Clicks on
			// the header row (Top 0) still pass through.
			if (Panel != null && Panel.ControlPanelController.IsEdit)
			{
				GridRangeInfo cellPos = this.PointToRangeInfo(new Point(e.X, e.Y), 0);
				int rowIndex = CurrentCell.RowIndex;
				if (cellPos.Top > 0)
				{
					if (cellPos.Left == 0 || cellPos.Top != rowIndex)
					{
						return;
					}
				}
			}
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Requires Panel to be set.
		/// </summary>
		public MyForm MyForm
		{
			get { return Panel.MyForm; }
		}

		public void ScrollCellsToRow(int rowIndex)
		{
			this.ScrollCellInView(GridRangeInfo.Row(rowIndex));
		}

		public void ScrollCellToCurrentCell()
		{
			ScrollCellInView(CurrentCell.RowIndex, CurrentCell.ColIndex);
		}

		public void SetWidthColumn(string mappingName, int width)
		{
			// The width is applied only when the name is both a Binder field and a bound column;
			// otherwise the call does nothing.
			if (Binder.NameToField(mappingName) > -1 && GridBoundColumns.Contains(mappingName))
			{
				Model.ColWidths[mappingName] = width;
			}
		}

		public string GetCellText(int row, int col, bool isExcel = false)
		{
			// For the current cell, unless isExcel is set, the editor's live text is returned,
			// including input that has not been committed yet. With isExcel the stored formatted
			// text is used instead.
			if (!isExcel && CurrentCell.RowIndex == row && CurrentCell.ColIndex == col)
			{
				if (CurrentCell.Renderer == null)
				{
					return string.Empty;
				}
				return CurrentCell.Renderer.ControlText;
			}
			String result = this[row, col].FormattedText;
			int field = this.Binder.ColIndexToField(col);
			string mappingName = GridBoundColumns[field].MappingName;
			var columnParam = Panel.PanelParams.Columns[mappingName];
			// Editable "Kropki" and "ComboBox" columns already hold display text, so they skip the
			// dictionary translation.
			bool isCbx = columnParam.CbEditable && (columnParam.ClassName == "Kropki" || columnParam.ClassName == "ComboBox");

            if (this[row, col].DataSource == null || isCbx) return result;
			// The dictionary turns the stored value into its display text. Rowindex is pointed at
			// this row for the lookup and then set back to 0.
			if (this[row, col].DataSource is IMyDictionary)
			{
				IMyDictionary dictionary = this[row, col].DataSource as IMyDictionary;
				dictionary.Rowindex = row;
                dictionary.GetValue(result, out result);
				dictionary.Rowindex = 0;
			}
			return result;
		}

		public string GetCellTextHint(int row, int col)
		{
			string result = this[row, col].FormattedText;
			// Array values are joined into one string with ";" between items; null string entries
			// contribute nothing but their separator.
			if (this[row, col].CellValue is decimal[])
			{
				StringBuilder stb = new StringBuilder("");
				for (int i = 0; i < (this[row, col].CellValue as decimal[]).Length; i++)
				{
					stb.Append((this[row, col].CellValue as decimal[])[i].ToString());
					if (i <= (this[row, col].CellValue as decimal[]).Length - 1)
						stb.Append(";");
				}
				result = stb.ToString();
			}
			else if (this[row, col].CellValue is short[])
			{
				StringBuilder stb = new StringBuilder("");
				for (int i = 0; i < (this[row, col].CellValue as short[]).Length; i++)
				{
					stb.Append((this[row, col].CellValue as short[])[i].ToString());
					if (i <= (this[row, col].CellValue as short[]).Length - 1)
						stb.Append(";");
				}
				result = stb.ToString();
			}
			else if (this[row, col].CellValue is int[])
			{
				StringBuilder stb = new StringBuilder("");
				for (int i = 0; i < (this[row, col].CellValue as int[]).Length; i++)
				{
					stb.Append((this[row, col].CellValue as int[])[i].ToString());
					if (i <= (this[row, col].CellValue as int[]).Length - 1)
						stb.Append(";");
				}
				result = stb.ToString();
			}
			else if (this[row, col].CellValue is long[])
			{
				StringBuilder stb = new StringBuilder("");
				for (int i = 0; i < (this[row, col].CellValue as long[]).Length; i++)
				{
					stb.Append((this[row, col].CellValue as long[])[i].ToString());
					if (i <= (this[row, col].CellValue as long[]).Length - 1)
						stb.Append(";");
				}
				result = stb.ToString();
			}
			else if (this[row, col].CellValue is bool[])
			{
				StringBuilder stb = new StringBuilder("");
				for (int i = 0; i < (this[row, col].CellValue as bool[]).Length; i++)
				{
					stb.Append((this[row, col].CellValue as bool[])[i].ToString());
					if (i <= (this[row, col].CellValue as bool[]).Length - 1)
						stb.Append(";");
				}
				result = stb.ToString();
			}
			else if (this[row, col].CellValue is String[])
			{
				StringBuilder stb = new StringBuilder("");
				for (int i = 0; i < (this[row, col].CellValue as String[]).Length; i++)
				{
					if ((this[row, col].CellValue as String[])[i] != null) {
						stb.Append((this[row, col].CellValue as String[])[i].ToString());
                    }
					if (i <= (this[row, col].CellValue as String[]).Length - 1)
						stb.Append(";");
				}
				result = stb.ToString();
			}

			// Cells without a data source turn "true" and "false", in any case, into the display
			// words "Tak" and "Nie", and a null text into an empty string.
			if (this[row, col].DataSource == null)
			{
				if (result == null) { return string.Empty; }
				switch (result.ToLower())
				{
					case "true": return "Tak" ;
					case "false": return "Nie" ;
					default: return result ;
				}
			}
            else if (this[row, col].DataSource is IMyDictionary)
            {
				IMyDictionary dictionary = this[row, col].DataSource as IMyDictionary;
				dictionary.Rowindex = row;
				// For the current cell the editor text is used, and it is replaced by the
				// dictionary's exact match when one is found. The result is shown as the
				// dictionary's list text when the dictionary contains it.
				if (CurrentCell.ColIndex == col && CurrentCell.RowIndex == row && CurrentCell.Renderer != null)
				{
					result = CurrentCell.Renderer.ControlText;
                    string str = dictionary.FindStringExact(result, false);
                    if(!string.IsNullOrEmpty(str))
					    result = str;
					
				}
				if (dictionary.Contains(result))
				{
					return dictionary.ListBoxText(result);
				}
				dictionary.Rowindex = 0;
            }

			return result;
		}

		public object GetGridCellValue(int row, string mappingName)
		{
			// A column present in the grid is read from the grid cell. Otherwise the value comes
			// from the controller at the row's data position, with null turned into DBNull.
			int col = Binder.NameToColIndex(mappingName);
			if (col != -1)
			{
				return this[row, col].CellValue;
			}
			int row_position = Binder.RowIndexToPosition(row);
            return Panel.ControlPanelController.GetCellValue(row_position, mappingName) ?? DBNull.Value;

		}

		public GridStyleInfo GetColStyleInfo(string mappingName)
		{
			int col = Binder.NameToColIndex(mappingName);
			// Returns null for column 0 and for unknown names (-1). Otherwise the bound column is
			// col - 1, matching BarcodeA2.
			if (col > 0)
			{
				return GridBoundColumns[col - 1].StyleInfo;
			}
			return null;
		}


		internal void NarrowRows()
		{
			// Resets every row to the default height but keeps the header row's height.
			int row0 = Model.RowHeights[0];
			Model.ResetRowHeightEntries();
			Model.RowHeights[0] = row0;
		}

		public void BeginEditInCurrentCell()
		{
			// Refreshes, ends any pending update and opens a Binder edit, then marks the current
			// cell modified. Afterwards it runs RunAlgorCv(1, ...) for the current bound column,
			// unless the current column is 0.
			Refresh();
			EndUpdate();
			Binder.BeginEdit();
			this.CurrentCell.IsModified = true;
			if (this.CurrentCell.ColIndex > 0)
			{
				var mappingName = GridBoundColumns[this.CurrentCell.ColIndex - 1].MappingName;
				Panel.ControlPanelController.RunAlgorCv(1, mappingName);
			}
		}

		//biorąc pod uwagę renderer komórki (cell model) zwrócić wartość komórki
		public bool GetCellValue(string mappingName, out object result)
		{

			// A return value of true means result holds the value to use; false tells the caller
			// to read the value elsewhere, as FixTimeSpanColumnBeforeSave does with the
			// controller. The header row returns true with DBNull, and an unknown column returns
			// false.
			int field = Binder.NameToField(mappingName);
			int col = Binder.FieldToColIndex(field);
			int row = Binder.CurrentRowIndex;

			if (row == 0)
			{
				result = DBNull.Value;
                return true;
			}
			if (col == -1)
			{
				result = DBNull.Value;
				return false;
			}

			// Only the current cell with an active renderer provides a live value; any other cell
			// returns false.
			if (this.CurrentCell.RowIndex == row && this.CurrentCell.ColIndex == col)
			{
				if (CurrentCell.Renderer != null)
				{

					// Check-box cells return false, so their value is taken from the other source.
					if (CurrentCell.Renderer is MyGridCheckBoxCellRenderer)
					{
						result = DBNull.Value;
						return false;
					}
					// A drop-down cell not being edited holds no typed text: its value is the cell's own (below).
					else if (CurrentCell.Renderer is MyGridDropDownCellRenderer && CurrentCell.IsEditing)
					{
						// A Kropki control value that is neither null nor DBNull wins over the
						// text lookup.
						if (CurrentCell.Renderer is MyGridKropkiCellRenderer)
						{
							var x = ((MyGridKropkiCellRenderer)CurrentCell.Renderer).MyControlValue;
							if (x != null && x != DBNull.Value)
							{
								result = x;
								return true;
							}
						}
						// For combo boxes in columns starting with "sub" and in "kuide", the
						// trimmed text is looked up exactly. Exclusive drop-downs return the match
						// even when it is null; other styles turn a missed lookup into DBNull.
						if (mappingName.StartsWith("sub") || mappingName == "kuide")
						{
							if (this.CurrentCell.Renderer is MyGridComboBoxCellRenderer)
							{
								var text = this.CurrentCell.Renderer.Control.Text.Trim();

                                if (CurrentCell.Renderer.CurrentStyle.DataSource == null)
                                {
                                    result = DBNull.Value;
                                    return true;
                                }
                                var res_str = ((IMyDictionary)CurrentCell.Renderer.CurrentStyle.DataSource).FindStringExact(text, false);
								if (CurrentCell.Renderer.CurrentStyle.DropDownStyle == GridDropDownStyle.Exclusive)
								{
									result = res_str;
									return true;
								}
								else if(res_str == null)
								{
									result = DBNull.Value;
									return true;
								}
								else
								{
									result = res_str;
									return true;
								}
							}
						}

						var str = CurrentCell.Renderer.Control.Text.Trim();
						if (str == "" || CurrentCell.Renderer.CurrentStyle.DataSource == null)
						{
							result = DBNull.Value;
							return true;
						}
						var result_str = ((IMyDictionary)CurrentCell.Renderer.CurrentStyle.DataSource).FindStringExact(str, false);

						// Exclusive combo and Kropki cells return typed text that has no match as
						// it is. Other exclusive cells return the lookup result.
						if (CurrentCell.Renderer.CurrentStyle.DropDownStyle == GridDropDownStyle.Exclusive)
						{
							if(CurrentCell.Renderer is MyGridComboBoxCellRenderer && result_str == null && !string.IsNullOrEmpty(str))
							{
								result = str;
								return true;
							}
							else if(CurrentCell.Renderer is MyGridKropkiCellRenderer && result_str == null && !string.IsNullOrEmpty(str))
							{
								result = str;
								return true;
							}
							result = result_str;
							return true;
						}
						else
						{
							// Non-exclusive lookups that parse as numbers come back as long, so
							// "42" gives 42L. A missed lookup gives DBNull, and any other text is
							// returned unchanged.
							long n;
							if (long.TryParse(result_str, out n))
							{
								result = n;
								return true;
							}
							else if (result_str == null)
							{
								result = DBNull.Value;
								return true;
							}
							else
							{
								result = result_str;
								return true;
							}
						}
					}
					else if (CurrentCell.Renderer is MyGridTimePickerCellRenderer)
					{
						// Assumes a value that is not a TimeSpan is a DateTime. Its date is
						// replaced by today's, keeping the time, so 1899-12-30 14:05:00 becomes
						// today at 14:05:00.
						if (CurrentCell.Renderer.CurrentStyle.CellValue != null &&
							CurrentCell.Renderer.CurrentStyle.CellValue != DBNull.Value &&
							CurrentCell.Renderer.CurrentStyle.CellValue.GetType() != typeof(TimeSpan))
						{
							DateTime temp = ((DateTime)CurrentCell.Renderer.CurrentStyle.CellValue);
							DateTime time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, temp.Hour, temp.Minute, temp.Second);
							result = time;
							return true;
						}
					}
					// An empty editor text counts as no value, and so does a null control value.
					if (CurrentCell.Renderer.ControlText == "" || CurrentCell.Renderer.ControlValue == null)
					{
						result = DBNull.Value;
						return true;
					}
					result = CurrentCell.Renderer.ControlValue ?? DBNull.Value;
					return true;
				}
				try
				{
					result = DBNull.Value;	
					return false;
				}catch(Exception){}
                result = DBNull.Value;
                return true;
			}
			else
			{
				result = DBNull.Value;
				return false;
			}
		}

		public bool SetCellValue(string mappingName, object value)
		{

			// Returns true after updating the current cell's editor or for the header row. It
			// returns false for an unknown column, when the current cell has no renderer, and for
			// non-current cells other than TimeSpan columns, even though the cell value has been
			// written.
			int field = Binder.NameToField(mappingName);
			int col = Binder.FieldToColIndex(field);
			int row = Binder.CurrentRowIndex;

            if (row == 0)
			{
				return true;
			}
			if (col == -1)
			{
				return false;
			}

			if (this.CurrentCell.RowIndex == row && this.CurrentCell.ColIndex == col)
			{
				if (CurrentCell.Renderer != null)
				{
					// Types are compared by Name. "hh\\:mm" escapes the colon, which custom
					// TimeSpan format strings require.
					if (this[row, col].CellValueType.Name == typeof(TimeSpan).Name)
					{
						this[row, col].Format = "hh\\:mm";
						this[row, col].CellValue = value;
						CurrentCell.Renderer.ControlValue = value;
						return true;
					}
					// DBNull in a string column is stored as null, so the cell holds no DBNull.
					if (value == DBNull.Value && this[row, col].CellValueType == typeof(String))
					{
						CurrentCell.Renderer.ControlValue = null;
						this[row, col].CellValue = null;
						return true;
					}
					// For a time picker bound to DateTime, the value is parsed and the editor
					// shows it as "HH:mm". A value that does not parse leaves the editor as it
					// was, and the method still returns true.
					if (this[row, col].CellValueType.Name == typeof(DateTime).Name && this[row, col].CellType == "MyTimePicker")
					{
						DateTime date;
						if (DateTime.TryParse(value.ToString().Trim(), out date))
						{
							CurrentCell.Renderer.ControlValue = date.ToString("HH\\:mm");
							if (CurrentCell.Renderer.ControlValue != null)
							{
								CurrentCell.Renderer.ControlText = CurrentCell.Renderer.ControlValue.ToString();
								CurrentCell.Renderer.ControlText = date.ToString("HH\\:mm");
							}
						}
						return true;
					}
					CurrentCell.Renderer.ControlValue = value;
					this[row, col].CellValue = value;
					return true;
						
				}
			}
			else
			{
				// For a non-current cell, the cell value is written directly. A TimeSpan column
				// also gets "HH:mm" display text when the value parses as a DateTime, so
				// "08:30:00" shows as "08:30".
				if (value == DBNull.Value && this[row, col].CellValueType == typeof(String))
				{
					this[row, col].CellValue = null;
				}
				else if (this[row, col].CellValueType.Name == typeof(TimeSpan).Name)
				{
					this[row, col].Format = "hh\\:mm";
					this[row, col].CellValue = value;
					DateTime date;
					if (DateTime.TryParse(value.ToString(), out date))
					{
						Model[row, col].Format = "hh\\:mm";
						Model[row, col].Text = date.ToString("HH:mm"); 
					}
					return true;
				}
				else
				{
					this[row, col].CellValue = value;
				}
				return false;
			}
			return false;
		}

        public IList<int> GetSelectedPositions()
        {
            List<int> result = new List<int>();
            // Lists data positions for rows in row-type selections, in the order of the ranges;
            // other ranges add nothing.
            if (Selections.Ranges.Count > 0)
            {
                foreach (GridRangeInfo oneRange in Selections.Ranges)
                {
                    if (oneRange.IsRows)
                    {
                        for (int rowIndex = oneRange.Top; rowIndex <= oneRange.Bottom; ++rowIndex)
                        {
                            result.Add(Binder.RowIndexToPosition(rowIndex));
                        }
                    }
                }
            }
            return result;
        }

		public void MoveCurrentCellToPosition(int position)
		{
			// Converts the data position to a grid row and keeps the current column.
			this.CurrentCell.MoveTo(Binder.PositionToRowIndex(position),this.CurrentCell.ColIndex);
		}

		public void MoveCurrentCellToFirstRow()
		{
			this.CurrentCell.MoveTo(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, CurrentCell.ColIndex));
		}

		public void MoveCurrentCellToLastRow()
		{
			// Data rows follow the header, so the last record is at row index RecordCount.
			this.CurrentCell.MoveTo(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(Binder.RecordCount, CurrentCell.ColIndex));
		}

		public void RefreshCurrentRow()
		{
			this.RefreshRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(this.CurrentCell.RowIndex));
		}

		public void RefreshHeaderRow()
		{
			this.RefreshRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(0));
		}

		public void FixTimeSpanColumnBeforeSave()
		{
            // For each TimeSpan column, the live grid value is taken, or the controller's value if
            // the grid returns false, and written back to the controller. If the column style text
            // parses as a DateTime, the value is then replaced by its "HH:mm" string, so
            // "1899-12-30 08:30" is saved as "08:30".
            if (GridBoundColumns.Count > 0) 
            {
                foreach (GridBoundColumn bounndColumn in GridBoundColumns)
                {
                    if (bounndColumn.StyleInfo.CellValueType?.Name == typeof(TimeSpan).Name) 
                    {
                        object cValue;
                        if(!GetCellValue(bounndColumn.MappingName, out cValue))
                        {
                            cValue = Panel.ControlPanelController.GetCellValue(bounndColumn.MappingName);
                        }
                        bounndColumn.StyleInfo.Format = "hh\\:mm";
                        Panel.ControlPanelController.SetCellValue(bounndColumn.MappingName, cValue);
                        DateTime date;
                        if (DateTime.TryParse(bounndColumn.StyleInfo.Text, out date))
                        {
                            object val = date.ToString("HH:mm");
                            Panel.ControlPanelController.SetCellValue(bounndColumn.MappingName, val);
                        }
                    }
                }
            }
		}

		public bool MyValidate()
		{
			// Only the first CellErrors entry is used. Its key is read as "row,col", with the
			// column after the first comma, so "5,3" gives column 3.
			CurrentCell.Validate();
			if (CellErrors.Count > 0)
			{
				string key = null;
				foreach (KeyValuePair<string, string> pair in CellErrors)
				{
					key = pair.Key;
					break;
				}
				int pos = key.IndexOf(',');

				int col = int.Parse(key.Substring(pos + 1));
				CurrentCell.MoveTo(CurrentCell.RowIndex, col);
				
				// If the move to the failing column succeeds, the cell is validated again there
				// and false is returned. If the move is refused, the method returns true.
				if (CurrentCell.ColIndex == col)
				{
					CurrentCell.Validate();
					return false;
				}
			}
			return true;
		}

		public bool MyValidateColumn(string mappingName)
		{

			// The current cell is moved to the named column on the same row before it is
			// validated.
			int col = Binder.NameToColIndex(mappingName);
			CurrentCell.MoveTo(CurrentCell.RowIndex, col);
			CurrentCell.Validate();
			if (CellErrors.Count > 0)
			{
				// When validation fails, redrawing is switched back on (WM_SETREDRAW 1) and
				// pending updates are ended. The cell is then put back into edit mode, its row
				// refreshed and the editor focused, and RunAlgorCv(1, ...) is run for the column.
				NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, 1, 0);
				Invalidate();
				EndUpdate();
				CurrentCell.BeginEdit();
				this.RefreshRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(CurrentCell.RowIndex));
				if (CurrentCell.Renderer != null && CurrentCell.Renderer.Control != null)
				{
					CurrentCell.Renderer.Control.Focus();
					Panel.ControlPanelController.RunAlgorCv(1, mappingName);
				}
				return false;
			}
			return true;
		}
	}
}
