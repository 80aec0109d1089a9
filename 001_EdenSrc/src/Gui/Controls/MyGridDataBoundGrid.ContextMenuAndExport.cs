/*
 * Handles the grid's context menu, printing, exports, focus and validation events, and totals for
 * selected rows. ContextMenuStrip_Opening collects the selected column indexes into
 * hideColIndexes, and HideSelectedCols_Click then uses that list. SetHideColumnContextMenu builds
 * the colHide submenu, whose items go to ColItem_Click. ColItem_Click, ShowAll_Click and
 * HideSelectedCols_Click keep each item's Checked state equal to Model.HideCols, where checked
 * means hidden. Model_SelectionChanged adds up amounts over the selected rows and passes the
 * totals to ControlPanelCountersController. MyGridDataBoundGrid_Validating decides, in edit mode,
 * whether focus may leave the grid.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.AlgorEngine;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System.Collections.Generic;
using Eden.Src.Gui.Dict;
using System.ComponentModel;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Controls.Calendar;
using Eden.Src.Utils;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Controls.Grid;

namespace Eden.Src.Gui.Controls
{
	public partial class MyGridDataBoundGrid : GridDataBoundGrid, IMyEdenGrid
	{
		/// <summary>
		/// Reloads each column's lookup data from its CbSelect and then reloads the panel once at
		/// the end; does nothing when Panel is null. Columns with GridEdit "G" have their grid
		/// style data set again. Columns with GridEdit "E", other than LabelBind, refill the bound
		/// MyTextBox's combo.
		/// </summary>
		private void RefreshItem_Click(object sender, EventArgs e)
		{
			if (Panel != null)
			{
				foreach (KeyValuePair<string, ColumnParams> column in Panel.PanelParams.Columns)
				{
					if (column.Value.GridEdit == "G")
					{
						GridStyleInfo colStyleInfo = Panel.Grid.GetColStyleInfo(column.Value.MappingName);
						SetDataColHelper.SetDataCol(column.Value.CbSelect, Panel, colStyleInfo, column.Value.MappingName, Panel.Name, null);
					}
					else if (column.Value.GridEdit == "E" && column.Value.ClassName != "LabelBind")
					{
						MyTextBox myTextBox = Panel.BindedControls[column.Value.MappingName] as MyTextBox;
						if (myTextBox != null)
						{
							myTextBox.SetDataCombo(column.Value.CbSelect);
							if (myTextBox.DataBindings != null && myTextBox.DataBindings.Count > 0)
							{
								// ReadValue reads the data-source value into the text box again,
								// so the shown text follows the new combo list.
								myTextBox.DataBindings[0].ReadValue();
							}
						}
					}
					// This check is separate from GridEdit: any column with LpSelekcja above zero
					// also gets its selection dropdown source reset.
					if (column.Value.LpSelekcja > 0)
					{
						Panel.MySelectionGrid.SetSelectionDropDownDataSource(Panel.PanelParams.Columns[column.Value.MappingName]);
					}
				}
				Panel.ControlPanelController.ReloadData(true, true, false);
			}
		}

		/// <summary>
		/// Copies the current cell's text to the clipboard. Any exception is swallowed, so a failed
		/// copy changes nothing on screen.
		/// </summary>
		private void CopyItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (CurrentCell.Renderer.CanCopy())
				{
					string text = Panel.GetCellText(CurrentCell.RowIndex, CurrentCell.ColIndex, false);
					// Empty cell text clears the clipboard, so stale content is not left behind.
					if (string.IsNullOrEmpty(text))
					{
						Clipboard.Clear();
					}
					else
					{
						// Outside edit mode, a dropdown cell backed by an IMyDictionary holds a
						// stored value. GetValue turns that value into the dictionary's result
						// text, and that text is what gets copied.
						if (!Panel.ControlPanelController.IsEdit && this[CurrentCell.RowIndex, CurrentCell.ColIndex].DropDownStyle != GridDropDownStyle.None && this[CurrentCell.RowIndex, CurrentCell.ColIndex].DataSource is IMyDictionary)
						{
							IMyDictionary myDictionary = this[CurrentCell.RowIndex, CurrentCell.ColIndex].DataSource as IMyDictionary;
							// Rowindex is set for the lookup and reset to 0 afterwards, because
							// the dictionary object is shared with the grid.
							myDictionary.Rowindex = CurrentCell.RowIndex;
							myDictionary.GetValue(text, out var result);
							text = result;
							myDictionary.Rowindex = 0;
						}
						Clipboard.Clear();
						// The lookup may give an empty result; in that case the clipboard stays
						// cleared.
						if (!string.IsNullOrEmpty(text))
						{
							Clipboard.SetText(text);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Saves the source table and the current row's id as view values on the form. It opens the
		/// GETANNEX panel only when the id text is not empty.
		/// </summary>
		private void GetAnnex_Click(object sender, EventArgs e)
		{
			Panel.MyForm.SaveView(":name_table", Panel.ControlPanelController.From);
			Panel.MyForm.SaveView(":master_id", Panel.ControlPanelController.GetCellValue("id"));
			// This second SaveView overwrites ":name_table" with the panel name when From contains
			// a quote, so it must come after the first call.
			if (Panel.ControlPanelController.From.ToString().Contains("'"))
			{
				Panel.MyForm.SaveView(":name_table", Panel.Name);
			}
			if (!string.IsNullOrEmpty(Panel.ControlPanelController.GetCellValue("id").ToString()))
			{
				EdenControlsEventMethods.OpenPanel(Panel, "GETANNEX");
			}
		}

		/// <summary>
		/// Hides the columns listed in hideColIndexes. The list is filled by
		/// ContextMenuStrip_Opening, so that handler must have run when this menu opened.
		/// </summary>
		private void HideSelectedCols_Click(object sender, EventArgs e)
		{
			try
			{
				BeginUpdate();
				foreach (int hideColIndex in hideColIndexes)
				{
					base.Model.HideCols[hideColIndex] = true;
					// The grid column index is mapped to a field index through Binder to find the
					// bound column's MappingName. That name matches the Name of a colHide item,
					// which is then checked to show the column as hidden.
					int mappingColIndex = base.Binder.ColIndexToField(hideColIndex);
					string mappingName = GridBoundColumns[mappingColIndex].MappingName;
					foreach (ToolStripItem dropDownItem in colHide.DropDownItems)
					{
						if (dropDownItem.Name == mappingName && dropDownItem is ToolStripMenuItem)
						{
							(dropDownItem as ToolStripMenuItem).Checked = true;
						}
					}
				}
				Invalidate();
				EndUpdate();
			}
			catch (Exception ex)
			{
				Messages.ShowError("Blad", ex, true);
			}
			// The selection is cleared even when hiding failed.
			Selections.Clear();
		}

		/// <summary>
		/// Cancels the menu in edit mode, but still rebuilds hideColIndexes. Only whole-column
		/// ranges count: selecting columns 3 to 5 adds 3, 4 and 5, while row or cell ranges add
		/// nothing. The hide-selected item is enabled only when at least one column was collected.
		/// </summary>
		private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (Panel.ControlPanelController.IsEdit)
			{
				e.Cancel = true;
			}
			if (hideColIndexes == null)
			{
				hideColIndexes = new List<int>();
			}
			else
			{
				hideColIndexes.Clear();
			}
			if (Selections.Ranges.Count > 0)
			{
				foreach (GridRangeInfo range in Selections.Ranges)
				{
					if (range.IsCols)
					{
						for (int i = range.Left; i <= range.Right; i++)
						{
							hideColIndexes.Add(i);
						}
					}
				}
			}
			if (hideColIndexes == null || hideColIndexes.Count == 0)
			{
				hideSelectedCols.Enabled = false;
			}
			else
			{
				hideSelectedCols.Enabled = true;
			}
		}

		/// <summary>
		/// Shows a tip for 3000 ms. After RemoveAll, it first shows an empty tip at the same spot
		/// while the tooltip is inactive. It then turns the tooltip back on, sets the icon and
		/// title, and shows the real text.
		/// </summary>
		public void ShowValidatingTip(string text, string title, ToolTipIcon icon, Control control)
		{
			int duration = 3000;
			ToolTip.RemoveAll();
			ToolTip.Active = false;
			Point location = control.Location;
			// When the control's X is below 5000, the tip goes 60 px above the control. Otherwise
			// it is placed relative to the current cell.
			if (location.X < 5000)
			{
				ToolTip.Show("", control, 0, -60);
			}
			else
			{
				// Example: a cell at (200, 300) with row height 20 and column width 100 gives (200
				// + 50 - 8, 300 + 10 - 100) = (242, 210) in grid coordinates.
				Point point = base.ViewLayout.RowColToPoint(CurrentCell.RowIndex, CurrentCell.ColIndex, GridCellSizeKind.ActualSize);
				int rowHeight = GetRowHeight(CurrentCell.RowIndex);
				int colWidth = GetColWidth(CurrentCell.ColIndex);
				point.Y += rowHeight / 2;
				point.X += colWidth / 2 - 8;
				point.Y -= 100;
				ToolTip.Show(string.Empty, this, point, duration);
			}
			ToolTip.Active = true;
			ToolTip.ToolTipIcon = icon;
			ToolTip.ToolTipTitle = title;
			location = control.Location;
			if (location.X < 5000)
			{
				ToolTip.Show(text, control, 0, -60, duration);
				return;
			}
			Point point2 = base.ViewLayout.RowColToPoint(CurrentCell.RowIndex, CurrentCell.ColIndex, GridCellSizeKind.ActualSize);
			int rowHeight2 = GetRowHeight(CurrentCell.RowIndex);
			int colWidth2 = GetColWidth(CurrentCell.ColIndex);
			point2.Y += rowHeight2 / 2;
			point2.X += colWidth2 / 2 - 8;
			point2.Y -= 100;
			ToolTip.Show(text, this, point2, duration);
		}

		/// <summary>
		/// Rebuilds the colHide submenu. The loop runs Count - 2 times, always removing the last
		/// item, so the first two items stay: with 7 items, 5 are removed. It then adds one
		/// unchecked item for each bound column that is not hidden. Each item is named by
		/// MappingName and labelled with ColumnParams.Tekst, with newlines turned into spaces.
		/// </summary>
		public void SetHideColumnContextMenu()
		{
			if (colHide != null)
			{
				for (int i = colHide.DropDownItems.Count - 2; i > 0; i--)
				{
					colHide.DropDownItems.RemoveAt(colHide.DropDownItems.Count - 1);
				}
				foreach (GridBoundColumn gridBoundColumn in GridBoundColumns)
				{
					if (!base.Model.HideCols[gridBoundColumn.MappingName])
					{
						ColumnParams columnParams = Panel.PanelParams.Columns[gridBoundColumn.MappingName];
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(columnParams.Tekst.Replace("\n", " "));
						toolStripMenuItem.Name = columnParams.MappingName;
						toolStripMenuItem.Click += ColItem_Click;
						colHide.DropDownItems.Add(toolStripMenuItem);
					}
				}
			}
		}

		/// <summary>
		/// Unhides every column listed in the clicked item's parent menu. Items with a non-empty
		/// Name are column items; each checked one is unchecked, and its column is shown again
		/// through HideCols.
		/// </summary>
		private void ShowAll_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			BeginUpdate();
			foreach (ToolStripItem dropDownItem in (toolStripMenuItem.OwnerItem as ToolStripMenuItem).DropDownItems)
			{
				if (!string.IsNullOrEmpty(dropDownItem.Name))
				{
					ToolStripMenuItem toolStripMenuItem2 = dropDownItem as ToolStripMenuItem;
					if (toolStripMenuItem2.Checked)
					{
						toolStripMenuItem2.Checked = false;
						base.Model.HideCols[toolStripMenuItem2.Name] = toolStripMenuItem2.Checked;
					}
				}
			}
			Invalidate();
			EndUpdate();
		}

		/// <summary>
		/// Flips the item's check mark and copies it to HideCols, so a checked item means a hidden
		/// column.
		/// </summary>
		private void ColItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			toolStripMenuItem.Checked = !toolStripMenuItem.Checked;
			base.Model.HideCols[toolStripMenuItem.Name] = toolStripMenuItem.Checked;
		}

		private void SortChoose_Click(object sender, EventArgs e)
		{
			new GridSortChoose(this).ShowDialog();
		}

		/// <summary>
		/// Restores the default sort and redraws the header row. For panel PRP05B it then sorts by
		/// the current column. The grid column index minus one is the bound-column index, as in
		/// SortColumn.
		/// </summary>
		private void SortDef_Click(object sender, EventArgs e)
		{
			Panel.ControlPanelController.SetDefaultSort();
			if (Panel.Name == "PRP05B")
			{
				string mappingName = GridBoundColumns[CurrentCell.ColIndex - 1].MappingName;
				Panel.ControlPanelController.SortColumn(mappingName);
			}
			RefreshHeaderRow();
		}

		/// <summary>
		/// Saves the table interior and back color, and sets the print properties, a white
		/// background and an empty interior. It also removes the PrepareViewStyleInfo handler so
		/// the grid's own view styling is not used while printing. The finally block puts back the
		/// handler, layout, interior and color, even when the preview fails.
		/// </summary>
		private void PrintPreview(object sender, EventArgs e)
		{
			BrushInfo interior = base.Model.TableStyle.Interior;
			Color backColor = BackColor;
			try
			{
				base.Properties.BlackWhite = false;
				base.Properties.CenterHorizontal = false;
				base.Properties.CenterVertical = false;
				base.Properties.PrintColHeader = true;
				base.Properties.PrintRowHeader = false;
				base.Properties.PrintFrame = true;
				base.Properties.PrintHorzLines = true;
				base.Properties.PrintVertLines = true;
				BackColor = Color.White;
				base.Model.TableStyle.Interior = BrushInfo.Empty;
				SuspendLayout();
				PrepareViewStyleInfo -= new GridPrepareViewStyleInfoEventHandler(MyGridDataBoundGrid_PrepareViewStyleInfo);
				GridPrintDocument printDocument = new GridPrintDocument(this, true);
				printDocument.DefaultPageSettings.Margins = new Margins(10, 10, 20, 20);
				// Uses landscape when the visible column widths add up to more than 800. For
				// example, 300 + 300 + 250 = 850 prints in landscape.
				int totalWidth = 0;
				foreach (MyGridBoundColumn gridBoundColumn in GridBoundColumns)
				{
					if (!gridBoundColumn.Hidden)
					{
						totalWidth += base.Model.ColWidths[gridBoundColumn.MappingName];
					}
				}
				if (totalWidth > 800)
				{
					printDocument.DefaultPageSettings.Landscape = true;
				}
				using (PrintPreviewDialog previewDialog = new PrintPreviewDialog
				{
					WindowState = FormWindowState.Maximized,
					Document = printDocument
				})
				{
					previewDialog.ShowDialog();
				}
				// The print document is disposed only after the modal preview has closed.
				printDocument.Dispose();
			}
			catch (Exception ex)
			{
				Messages.ShowError("Błąd podczas generowania podglądu\n" + ex.Message, "Komunikat", true);
			}
			finally
			{
				PrepareViewStyleInfo += new GridPrepareViewStyleInfoEventHandler(MyGridDataBoundGrid_PrepareViewStyleInfo);
				ResumeLayout();
				base.Model.TableStyle.Interior = interior;
				BackColor = backColor;
			}
		}

		private void ExportPdf(object sender, EventArgs e)
		{
			// pdfExport is true only while PdfHelper.ExportPdf runs.
			pdfExport = true;
			PdfHelper.ExportPdf(Panel);
			pdfExport = false;
		}

		private void ExportXls2(object sender, EventArgs e)
		{
			XlsHelper.ExportXls2(Panel);
		}

		private void ExportCsv(object sender, EventArgs e)
		{
			CsvHelper.ExportCsv(Panel, true);
		}

		/// <summary>
		/// Registers the grid as the focus control of FocusPage and FocusOkno, when each one is
		/// set.
		/// </summary>
		private void MyGridDataBoundGrid_Enter(object sender, EventArgs e)
		{
			if (FocusPage != null)
			{
				FocusPage.FocusControl = this;
			}
			if (FocusOkno != null)
			{
				FocusOkno.FocusControl = this;
			}
		}

		/// <summary>
		/// Updates the counter panel from the selected rows. An empty selection resets the
		/// counters. The method returns early when kwota or opera is missing for the current row
		/// and no counters are set up.
		/// </summary>
		private void Model_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			if (Selections.Ranges.Count == 0)
			{
				Panel.ControlPanelController.ControlPanelCountersController.Reset();
				return;
			}
			object kwota = (Panel.ControlPanelController.HasColumn("kwota") ? Panel.ControlPanelController.GetCellValue("kwota") : null);
			object kwotaw = (Panel.ControlPanelController.HasColumn("kwotaw") ? Panel.ControlPanelController.GetCellValue("kwotaw") : null);
			object opera = (Panel.ControlPanelController.HasColumn("opera") ? Panel.ControlPanelController.GetCellValue("opera") : null);
			if ((kwota == null || opera == null) && Panel.ControlPanelController.ControlPanelCountersController.Count <= 0)
			{
				return;
			}
			// opera codes 1 and 2 add to the Pln and Euro sums, and codes 3 and 4 subtract from
			// them. Example: rows (1, 100), (3, 30) and (2, 50) give saldoPln = 70 and saldoEuro =
			// 50. kwotaw feeds the W sums in the same way.
			decimal saldoPln = 0m;
			decimal saldoEuro = 0m;
			decimal saldoPlnW = 0m;
			decimal saldoEuroW = 0m;
			Dictionary<string, decimal> counters = new Dictionary<string, decimal>();
			foreach (GridRangeInfo range in Selections.Ranges)
			{
				// Only whole-row selections are counted; cell and column ranges are skipped.
				if (!range.IsRows)
				{
					continue;
				}
				for (int i = range.Top; i <= range.Bottom; i++)
				{
					// The grid row index is changed to a data position through
					// Binder.RowIndexToPosition before each read.
					kwota = (Panel.ControlPanelController.HasColumn("kwota") ? Panel.ControlPanelController.GetCellValue(base.Binder.RowIndexToPosition(i), "kwota") : null);
					kwotaw = (Panel.ControlPanelController.HasColumn("kwotaw") ? Panel.ControlPanelController.GetCellValue(base.Binder.RowIndexToPosition(i), "kwotaw") : null);
					opera = (Panel.ControlPanelController.HasColumn("opera") ? Panel.ControlPanelController.GetCellValue(base.Binder.RowIndexToPosition(i), "opera") : null);
					if (opera != null && kwota != null && decimal.TryParse(kwota.ToString(), out var kwotaValue))
					{
						switch (opera.ToString())
						{
						case "1":
							saldoPln += kwotaValue;
							break;
						case "2":
							saldoEuro += kwotaValue;
							break;
						case "3":
							saldoPln -= kwotaValue;
							break;
						case "4":
							saldoEuro -= kwotaValue;
							break;
						}
					}
					if (opera != null && kwotaw != null && decimal.TryParse(kwotaw.ToString(), out var kwotawValue))
					{
						switch (opera.ToString())
						{
						case "1":
							saldoPlnW += kwotawValue;
							break;
						case "2":
							saldoEuroW += kwotawValue;
							break;
						case "3":
							saldoPlnW -= kwotawValue;
							break;
						case "4":
							saldoEuroW -= kwotawValue;
							break;
						}
					}
					// For each counter key, the source column is the key with every "1" and "2"
					// removed: "kwota1" reads "kwota". For panel PRO01 the key is used as it is.
					// The "sum_" + key column's VarCtrl then decides how the value is added.
					foreach (string key in Panel.ControlPanelController.ControlPanelCountersController.GetKeys())
					{
						string mappingName = key;
						if (Panel.Name != "PRO01")
						{
							mappingName = key.Replace("1", string.Empty).Replace("2", string.Empty);
						}
						object cellValue = Panel.ControlPanelController.GetCellValue(base.Binder.RowIndexToPosition(i), mappingName);
						string nalZob = null;
						// nal_zob is read only for VarCtrl 4 to 10, because only those cases check
						// for "N" or "Z".
						if (Panel.PanelParams.Columns["sum_" + key].VarCtrl >= 4 && Panel.PanelParams.Columns["sum_" + key].VarCtrl <= 10)
						{
							nalZob = Panel.ControlPanelController.GetCellValue(base.Binder.RowIndexToPosition(i), "nal_zob").ToString();
						}
						if (cellValue == null)
						{
							continue;
						}
						decimal previous = 0m;
						// A numeric value goes to the VarCtrl switch. Otherwise, text that parses
						// as a TimeSpan is counted as decimal hours.
						if (decimal.TryParse(cellValue.ToString(), out var amount))
						{
							switch (Panel.PanelParams.Columns["sum_" + key].VarCtrl)
							{
							// Any VarCtrl without its own case keeps a plain running sum.
							default:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
									counters.Add(key, amount + previous);
								}
								else
								{
									counters.Add(key, amount);
								}
								break;
							// Type 3 adds the amount for operations 1 and 4 and subtracts it for 2
							// and 3. Any other operation code keeps the earlier total.
							case 3:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "1":
									counters.Add(key, amount + previous);
									break;
								case "2":
									counters.Add(key, -amount + previous);
									break;
								case "3":
									counters.Add(key, -amount + previous);
									break;
								case "4":
									counters.Add(key, amount + previous);
									break;
								}
								// When no operation matched, the earlier total is put back, so the
								// key stays with an unchanged value.
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Cases 4 to 9 work like case 3, except that the row's nal_zob must
							// also match. Type 4 counts only when nal_zob is "N": it adds for
							// operation 1 and subtracts for operation 3.
							case 4:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "1":
									if (nalZob == "N")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "3":
									if (nalZob == "N")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Type 5 counts only when nal_zob is "Z": it adds for operation 2 and
							// subtracts for operation 4.
							case 5:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "2":
									if (nalZob == "Z")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "4":
									if (nalZob == "Z")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Type 6 is the same as type 5 but requires nal_zob "N".
							case 6:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "2":
									if (nalZob == "N")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "4":
									if (nalZob == "N")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Type 7 is the same as type 4 but requires nal_zob "Z".
							case 7:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "1":
									if (nalZob == "Z")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "3":
									if (nalZob == "Z")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Type 8 needs nal_zob "N": it adds for operations 1 and 4 and
							// subtracts for 2 and 3.
							case 8:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "1":
									if (nalZob == "N")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "2":
									if (nalZob == "N")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								case "3":
									if (nalZob == "N")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								case "4":
									if (nalZob == "N")
									{
										counters.Add(key, amount + previous);
									}
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Type 9 needs nal_zob "Z": it adds for operations 2 and 3 and
							// subtracts for 1 and 4.
							case 9:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "1":
									if (nalZob == "Z")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								case "2":
									if (nalZob == "Z")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "3":
									if (nalZob == "Z")
									{
										counters.Add(key, amount + previous);
									}
									break;
								case "4":
									if (nalZob == "Z")
									{
										counters.Add(key, -amount + previous);
									}
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							// Type 10 uses the same signs as type 3 and does not check nal_zob.
							case 10:
								if (counters.ContainsKey(key))
								{
									counters.TryGetValue(key, out previous);
									counters.Remove(key);
								}
								switch (opera.ToString())
								{
								case "1":
									counters.Add(key, amount + previous);
									break;
								case "2":
									counters.Add(key, -amount + previous);
									break;
								case "3":
									counters.Add(key, -amount + previous);
									break;
								case "4":
									counters.Add(key, amount + previous);
									break;
								}
								if (!counters.ContainsKey(key))
								{
									counters.Add(key, previous);
								}
								break;
							}
						}
						else if (TimeSpan.TryParse(cellValue.ToString(), out var time))
						{
							// Example: "07:45" gives 7 + Round(45 / 60, 2) = 7.75. Days and
							// seconds are not counted.
							amount = (decimal)time.Hours + Math.Round((decimal)time.Minutes / 60m, 2);
							if (counters.ContainsKey(key))
							{
								counters.TryGetValue(key, out previous);
								counters.Remove(key);
								counters.Add(key, amount + previous);
							}
							else
							{
								counters.Add(key, amount);
							}
						}
					}
				}
			}
			// The four sums are sent once, after all selected rows are processed.
			Panel.ControlPanelController.ControlPanelCountersController.SetSaldo(saldoPln, saldoEuro, saldoPlnW, saldoEuroW);
			foreach (KeyValuePair<string, decimal> item in counters)
			{
				// For keys containing "godz", the decimal hours are shown as hours.minutes. A
				// total of 7.75 gives hours 7 and minutes Round(0.75 × 60 × 0.01, 2) = 0.45, so
				// the text is "7.45". Other keys use the "n" number format.
				if (item.Key.Contains("godz"))
				{
					decimal total = item.Value;
					decimal hours = Math.Truncate(total);
					decimal minutes = Math.Round((Math.Round(total, 2) - hours) * 60m * 0.01m, 2);
					Panel.ControlPanelController.ControlPanelCountersController.SetControlText(item.Key, (hours + minutes).ToString());
				}
				else
				{
					Panel.ControlPanelController.ControlPanelCountersController.SetControlText(item.Key, item.Value.ToString("n"));
				}
			}
		}

		/// <summary>
		/// Sorts the controller's data by the bound column. Column 0, the row header, is ignored.
		/// </summary>
		public override void SortColumn(int colIndex)
		{
			if (colIndex >= 1)
			{
				string mappingName = GridBoundColumns[colIndex - 1].MappingName;
				Panel.ControlPanelController.SortColumn(mappingName);
			}
		}

		/// <summary>
		/// Returns true when the column's cell type is MyComboBox or MyKropki. The column index
		/// from Binder minus one selects the bound column.
		/// </summary>
		public bool IsDropDown(string mappingName)
		{
			int colIndex = base.Binder.NameToColIndex(mappingName);
			string cellType = GridBoundColumns[colIndex - 1].StyleInfo.CellType;
			if (!(cellType == "MyComboBox"))
			{
				return cellType == "MyKropki";
			}
			return true;
		}

		/// <summary>
		/// Checks run only in edit mode. When focus has moved to another control, leaving is
		/// cancelled unless a parent of that control is this Panel. It is also allowed when the
		/// control is a MyControl whose GrandPanel is this Panel while DroppedKropki is set; that
		/// case returns at once. If the parent walk reaches null, leaving stays cancelled.
		/// </summary>
		private void MyGridDataBoundGrid_Validating(object sender, CancelEventArgs e)
		{
			if (Panel == null)
			{
				return;
			}
			if (Panel.ControlPanelController.IsEdit)
			{
				IntPtr focus = NativeMethods.GetFocus();
				if (focus != IntPtr.Zero)
				{
					Control control = Control.FromHandle(focus);
					if (control != this)
					{
						e.Cancel = true;
						while (true)
						{
							if (control == null)
							{
								return;
							}
							if (control is MyControlPanel && control == Panel)
							{
								e.Cancel = false;
								break;
							}
							if (control is MyControl && ((MyControl)control).GrandPanel == Panel && Panel.DroppedKropki)
							{
								e.Cancel = false;
								return;
							}
							control = control.Parent;
						}
						if (e.Cancel)
						{
							return;
						}
					}
				}
				// The current cell is validated unless that was already done or the kropki list is
				// dropped. An error is found under the key "row,col". If that column has ValType 2
				// or 3, focus stays in the grid.
				if (!currentCellValidatingProcessed && !Panel.DroppedKropki)
				{
					GridCurrentCell currentCell = CurrentCell;
					if (GridBoundColumns.Count == 0)
					{
						return;
					}
					CurrentCell.Validate();
					if (CellErrors.ContainsKey(currentCell.RowIndex + "," + currentCell.ColIndex))
					{
						int colIndex = -1;
						// During a move, the error belongs to the cell being left, so
						// MoveFromColIndex is used.
						if (currentCell.IsInMoveTo)
						{
							colIndex = currentCell.MoveFromColIndex;
						}
						else
						{
							colIndex = currentCell.ColIndex;
						}
						if (colIndex > 0)
						{
							ColumnParams columnParams = Panel.PanelParams.Columns[GridBoundColumns[colIndex - 1].MappingName];
							if (columnParams.ValType == 2 || columnParams.ValType == 3)
							{
								e.Cancel = true;
								currentCellValidatingProcessed = false;
								return;
							}
						}
					}
				}
			}
			// More edit-mode checks: leaving is cancelled when VerifyObject is not true, or when
			// the parent control sits in a MyToolStrip. Outside a dropped kropki list, focus
			// moving to a MyTabControlAdv is also cancelled, unless that control sits in a
			// SplitterPanel whose parent contains focus.
			if (Panel.ControlPanelController.IsEdit)
			{
				if (!Panel.DroppedKropki)
				{
					if (ObjectFormHandle.VerifyObject(Panel, out var parentControl) != true)
					{
						e.Cancel = true;
						return;
					}
					if (parentControl.Parent is MyToolStrip)
					{
						e.Cancel = true;
						return;
					}
				}
				IntPtr focus2 = NativeMethods.GetFocus();
				if (focus2 != IntPtr.Zero)
				{
					Control control2 = Control.FromHandle(focus2);
					if (control2 is MyTabControlAdv && (!(control2.Parent is SplitterPanel) || !control2.Parent.Parent.ContainsFocus))
					{
						e.Cancel = true;
						return;
					}
				}
			}
			// loosingFocus is set only after every cancelling check has passed.
			loosingFocus = true;
			if (!Panel.ControlPanelController.IsEdit)
			{
				return;
			}
			// When focus went to a child of a MyTextBox and the cell has no error, RunAlgorCv runs
			// with 2 and then with 3 for the current column.
			IntPtr focus3 = NativeMethods.GetFocus();
			if (focus3 != IntPtr.Zero)
			{
				Control control3 = Control.FromHandle(focus3);
				if (control3 != null && control3.Parent is MyTextBox)
				{
					CurrentCell.Validate();
					if (!CellErrors.ContainsKey(CurrentCell.RowIndex + "," + CurrentCell.ColIndex) && CurrentCell.ColIndex > 0)
					{
						string mappingName = GridBoundColumns[CurrentCell.ColIndex - 1].MappingName;
						Panel.ControlPanelController.RunAlgorCv(2, mappingName);
						string mappingName2 = GridBoundColumns[CurrentCell.ColIndex - 1].MappingName;
						Panel.ControlPanelController.RunAlgorCv(3, mappingName2);
					}
				}
			}
		}

		/// <summary>
		/// Shows the current cell's hint and column header in the status strip. It needs a row and
		/// column above 0 and a form. For a DateTime column it adds "T =" with the ISO 8601 week
		/// number. Newlines become spaces and tabs become eight spaces.
		/// </summary>
		private void panel_BindingResumed()
		{
			if (CurrentCell.ColIndex > 0 && CurrentCell.RowIndex > 0 && Panel.MyForm != null)
			{
				string cellTextHint = Panel.GetCellTextHint(CurrentCell.RowIndex, CurrentCell.ColIndex);
				if (GridBoundColumns.Count > 0 && Panel.GetCellType(CurrentCell.ColIndex).ToString() == "System.DateTime")
				{
					if (DateTime.TryParse(cellTextHint, out var result))
					{
						cellTextHint = cellTextHint + "        T = " + MyCalendarHelper.GetIso8601WeekOfYear(result);
					}
				}
				Panel.MyForm.StatusStip.CellValue.Text = cellTextHint.Replace("\n", " ").Replace("\t", "        ");
				// This check keeps ColIndex - 1 inside GridBoundColumns before the header text is
				// read.
				if (GridBoundColumns.Count >= CurrentCell.ColIndex)
				{
					cellTextHint = GridBoundColumns[CurrentCell.ColIndex - 1].HeaderText + ":  ";
					Panel.MyForm.StatusStip.HeaderText.Text = cellTextHint.Replace("\n", " ").Replace("\t", "        ");
				}
			}
		}

		/// <summary>
		/// When the grid is not focused, the current row is redrawn. On leaving edit mode,
		/// CellErrors is cleared, and any shown tip is removed by turning Active off around
		/// RemoveAll.
		/// </summary>
		private void panel_IsEditChanged(MyControlPanel sender)
		{
			if (!Focused)
			{
				RefreshRange(GridRangeInfo.Row(CurrentCell.RowIndex), GridRangeOptions.None);
			}
			if (!Panel.ControlPanelController.IsEdit)
			{
				CellErrors.Clear();
				if (ToolTip.Active)
				{
					ToolTip.Active = false;
					ToolTip.RemoveAll();
					ToolTip.Active = true;
				}
			}
		}
	}
}
