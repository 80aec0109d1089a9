/*
 * A Syncfusion drop-down cell renderer whose editing behaviour is set for each row by metadata
 * read through the panel's ControlPanelController: "typ", "kod_sl_lit", "min", "max", "regex",
 * "prec" and "scale". From that metadata the cell aligns numbers to the right, shows a drop-down
 * button that opens either a dictionary list with a horizontal scroll bar or a calendar, and grows
 * the row height for multi-line varchar text. OnInitialize and OnBeginEdit prepare the text box.
 * OnSetControlText auto-completes dictionary entries or uppercases the typed text. OnValidate runs
 * the validator for the row's type, and OnSaveChanges converts the text back into the cell value.
 * The model class at the end creates this renderer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Calendar;
using Eden.Src.Gui.Controls.Grid.Validators;
using Eden.Src.Gui.Dict;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
	public class MyGridDeklaracjeCellRenderer : GridDropDownCellRenderer, IMyGridDropDownCellRenderer, IMyGridRenderer
	{
		private readonly MyGridCellButton gridCellButton;
		private readonly HScrollBar hScrollBar;
		private readonly MyGridListBox listBox;
		private readonly MyCalendar monthCalendar;
		/// <summary>
		/// Width of the dictionary list when the popup is shown; HScrollBarValueChanged adds the
		/// scroll value to it to widen the popup.
		/// </summary>
		private int initWidth;
		/// <summary>
		/// Left edge of the popup's parent window, recorded in DropDownContainerShowedDropDown,
		/// used as the baseline for horizontal scrolling.
		/// </summary>
		private int initLeft;
		/// <summary>
		/// Previous editor text; OnSetControlText auto-completes only when the new text is longer
		/// than this.
		/// </summary>
		private string lastText;
		private bool firstShow;
		/// <summary>
		/// Re-entrancy guard for SetCurrentCellHorizontalAlignment, true only while that method
		/// assigns the style alignment.
		/// </summary>
		private bool settingAlignment = false;
		/// <summary>
		/// Alignment being applied while settingAlignment is true; reset to Center afterwards.
		/// </summary>
		private GridHorizontalAlignment alignment = GridHorizontalAlignment.Center;
		/// <summary>
		/// Cached once for all renderers; Size.Empty means not measured yet.
		/// </summary>
		private static Size calendarControlSize = Size.Empty;

		/// <summary>
		/// Measures the calendar by hosting a fresh MyCalendar in an off-screen top-level window at
		/// 10000,10000 and making it visible so it takes its real size. The window is then disposed
		/// and the size is cached in the static field.
		/// </summary>
		public static Size CalendarControlSize
		{
			get
			{
				if (calendarControlSize.IsEmpty)
				{
					var calendarWindow = new TopLevelWindow
					                     	{
					                     		Location = new Point(10000, 10000),
					                     		Size = new Size(500, 500)
					                     	};
					calendarWindow.ShowWindowTopMost();
					var monthCalendar = new MyCalendar();
					calendarWindow.Controls.Add(monthCalendar);
					calendarWindow.Visible = true;
					calendarControlSize = monthCalendar.Size;
					calendarWindow.Dispose();
				}
				return calendarControlSize;
			}
		}

		public MyGridDeklaracjeCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
			: base(grid, cellModel)
		{
			DropDownPart = new GridDropDownCellImp(this);
			gridCellButton = new MyGridCellButton(this);
			// The list starts hidden; DropDownContainerShowingDropDown decides per row whether the
			// list or the calendar is visible.
			listBox = new MyGridListBox(this)
			          	{
			          		Visible = false,
			          		Dock = DockStyle.Top,
							Height = 140 //11 * 7
			          	};
			// The scroll bar sits directly below the list and is 15 pixels high, which is why the
			// popup height adds 15 to the list height.
			hScrollBar = new HScrollBar
						 {
			          		Height = 15,
			          		Value = 0,
			          		Top = listBox.Height,
			          		Width = listBox.Width
			          	};
            hScrollBar.ValueChanged += HScrollBarValueChanged;

			monthCalendar = new MyCalendar
			                	{
			                		BackColor = Color.WhiteSmoke,
			                		ForeColor = Color.Black
			                	};
			// Closing with Done lets ChildClosing copy the selected date into the cell; closing
			// with Canceled leaves the text unchanged.
			monthCalendar.DateSelected += (sender, e) => DropDownContainer.HidePopup(PopupCloseType.Done);
			monthCalendar.DateCanceled += (sender, e) => DropDownContainer.HidePopup(PopupCloseType.Canceled);

			TextBox.KeyDown += TextBoxKeyDown;
			TextBox.TextChanged += TextBoxTextChanged;
		}

		/// <summary>
		/// On Shift+Enter, in a column whose bound style allows Enter (set in OnBeginEdit), the
		/// text plus a newline and a dot is measured so the new empty line counts toward the
		/// height. The row is resized only when the measured height differs from it by more than 5
		/// pixels. A height under 1 resets the row to 17.
		/// </summary>
		private void TextBoxKeyDown(object sender, KeyEventArgs e)
		{
			var allowEnter = ((MyGridDataBoundGrid)Grid).Binder.GridBoundColumns[Grid.CurrentCell.ColIndex].StyleInfo.AllowEnter;
			if (e.KeyValue == (int)Keys.Enter && e.Shift && allowEnter)
			{
				var text = TextBox.Text;
				text += "\n.";
				using (var gr = Graphics.FromHwnd(TextBox.Handle))
				{
					var size = gr.MeasureString(text, TextBox.Font);
					var rowHeight = Grid.Model.RowHeights[RowIndex];
					if (Math.Abs(size.Height - rowHeight) > 5 && size.Height > 5)
					{
						Grid.Model.RowHeights[RowIndex] = (int)(size.Height + 2);
					}
					if (size.Height < 1)
					{
						Grid.Model.RowHeights[RowIndex] = 17;
					}
				}
			}
		}

		/// <summary>
		/// Same row resizing as TextBoxKeyDown, but on every text change in rows where
		/// GetAllowEnter holds. For example, a measured height of 48 against a row of 17 differs by
		/// 31, so the row becomes 50.
		/// </summary>
		private void TextBoxTextChanged(object sender, EventArgs e)
		{
			if (GetAllowEnter())
			{
				var text = TextBox.Text;
				if (text.EndsWith("\n")) //unikamy problemu braku przejścia do nowej linii
				{
					return;
				}
				using (var gr = Graphics.FromHwnd(TextBox.Handle))
				{
					var size = gr.MeasureString(text, TextBox.Font);
					var rowHeight = Grid.Model.RowHeights[RowIndex];
					if (Math.Abs(size.Height - rowHeight) > 5 && size.Height > 5)
					{
						Grid.Model.RowHeights[RowIndex] = (int)(size.Height + 2);
					}
					if (size.Height < 1)
					{
						Grid.Model.RowHeights[RowIndex] = 17;
					}
				}
			}
		}

		/// <summary>
		/// Runs only in edit mode, and only when the current column is the one bound to the
		/// "wartosc" field. Rows without a "typ" keep their style unchanged. Dates and dictionary
		/// rows get the drop-down button; other rows lose it.
		/// </summary>
		public override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			var grid = (MyGridDataBoundGrid)Grid;
			if (Grid.CurrentCell.ColIndex > 0 && grid.Panel.ControlPanelController.IsEdit)
			{
				var wartoscField = grid.Binder.NameToField("wartosc"); //wyszukuje właściwość, która będzie wyswietlana (lokalizacja zdefiniowana w XML = wartosc)
				var colIndex = grid.Binder.FieldToColIndex(wartoscField); //wyszukuje indeks kolumny będącej wyświetlaną właściwością
				if (grid.Binder.FieldToColIndex(wartoscField) == grid.CurrentCell.ColIndex)
				{
					var typ = GetTyp();
					var kodSl = GetKodSlLit();

					if (!string.IsNullOrEmpty(typ))
					{
						e.Style.HorizontalAlignment = (typ == "decimal" || typ == "bigint") ? GridHorizontalAlignment.Right : GridHorizontalAlignment.Left;
						DropDownButton = (typ == "date" || !string.IsNullOrEmpty(kodSl)) ? gridCellButton : null;
						e.Style.AllowEnter = GetAllowEnter();
					}

				}
			}
			base.OnPrepareViewStyleInfo(e);
		}

		/// <summary>
		/// The selection is saved before any assignment to TextBox.Text because assigning Text
		/// moves the caret.
		/// </summary>
		protected override void OnSetControlText(string text)
		{
			base.OnSetControlText(text);
			var cc = Grid.CurrentCell;
			var grid = (MyGridDataBoundGrid)Grid;
			var isEdit = grid.Panel.ControlPanelController.IsEdit;
			if (isEdit)
			{
				var start = TextBox.SelectionStart;
				var length = TextBox.SelectionLength;

				var typ = GetTyp();
				SetCurrentCellHorizontalAlignment(grid, cc, typ);

				if (text != null)
				{
					var kodSl = GetKodSlLit();
					if (!string.IsNullOrEmpty(kodSl))
					{
						// Looks up the uppercased text as a prefix in the cell's dictionary.
						var fs = ((IMyDictionary)grid[cc.RowIndex, cc.ColIndex].DataSource).FindString(text.ToUpper(), false); //znajduje pierwszy tekst który zaczyna się od wprowadzonego ciągu

						//przywracam zaznaczenie
						TextBox.SelectionStart = start;
						TextBox.SelectionLength = length;

						// Example: lastText "AB", text "ABC", match "ABCDEF", caret 3. The box
						// shows "ABCDEF" with "DEF" selected (start 3, length 6 - 3 = 3), so
						// further typing overwrites the suggestion.
						if (lastText != null && text.Length > lastText.Length && fs != null) //jeżeli ilość liter wzrosła (czyli w wyniku znaku) i znaleziono znak, który rozpoczyna się tym ciągiem, to dopisuje takie zakończenie
						{
							TextBox.Text = fs;
							TextBox.SelectionStart = start;
							TextBox.SelectionLength = fs.Length - start;
						}
						lastText = text;
						// Dictionary rows return here and skip the second alignment call below.
						return;
					}
					else
					{
						if (typ == "decimal") //zastępuje ',' na '.'
						{
							text = text.Replace(",", ".");
						}
						// Non-dictionary text is stored uppercase, and lastText follows the
						// converted text.
						TextBox.Text = text.ToUpper();
						TextBox.SelectionStart = start;
						TextBox.SelectionLength = length;
						lastText = TextBox.Text;
					}
				}

				if (!grid.Panel.ControlPanelController.IsNew)
				{
					SetCurrentCellHorizontalAlignment(grid, cc, typ);
				}
			}
		}

		/// <summary>
		/// Sets Right for "decimal" and "bigint" and Left otherwise, writing the style only when it
		/// differs. While the assignment runs, settingAlignment is true, so a nested call asking
		/// for the same alignment returns at once instead of assigning again.
		/// </summary>
		private void SetCurrentCellHorizontalAlignment(MyGridDataBoundGrid grid, GridCurrentCell cc, string type)
		{
			var alig =(type == "decimal" || type == "bigint") ? GridHorizontalAlignment.Right : GridHorizontalAlignment.Left;
			var styleHorizontalAlignment = grid[cc.RowIndex, cc.ColIndex].HorizontalAlignment;
			if (settingAlignment)
			{
				if (alig == alignment)
				{
					return;
				}
			}
			if (styleHorizontalAlignment != alig)
			{
				settingAlignment = true;
				alignment = alig;
				grid[cc.RowIndex, cc.ColIndex].HorizontalAlignment = alig;
				settingAlignment = false;
				alignment = GridHorizontalAlignment.Center;
			}
		}

		/// <summary>
		/// In edit mode, editing starts as soon as the cell is initialized, so the text box is
		/// prepared without a click.
		/// </summary>
		protected override void OnInitialize(int rowIndex, int colIndex)
		{
			base.OnInitialize(rowIndex, colIndex);
			var grid = Grid as MyGridDataBoundGrid;
			if (grid != null && grid.Panel.ControlPanelController.IsEdit)
			{
				var cc = Grid.CurrentCell;
				cc.BeginEdit();
				OnBeginEdit();
			}
		}

		/// <summary>
		/// Applies the alignment and re-runs base initialization for the current cell. It also
		/// stores GetAllowEnter on the bound column, which TextBoxKeyDown reads.
		/// </summary>
		protected override void OnBeginEdit()
		{
			base.OnBeginEdit();
			var grid = Grid as MyGridDataBoundGrid;
			if (grid != null)
			{
				var typ = GetTyp();
				var kodSlLit = GetKodSlLit();
				var cc = Grid.CurrentCell;
				SetCurrentCellHorizontalAlignment(grid, cc, typ);
				base.OnInitialize(cc.RowIndex, cc.ColIndex);
				grid.Binder.GridBoundColumns[cc.ColIndex].StyleInfo.AllowEnter = GetAllowEnter();
				var setDropDownButton = typ == "date" || !string.IsNullOrEmpty(kodSlLit);
				// The button is switched, and the cell refreshed so it is redrawn, only when its
				// presence must change.
				if ((setDropDownButton && DropDownButton == null) || (!setDropDownButton && DropDownButton != null))
				{
					DropDownButton = setDropDownButton ? gridCellButton : null;
					grid.RefreshRange(GridRangeInfo.Cell(cc.RowIndex, cc.ColIndex));
				}
				var dct = (IMyDictionary)grid[cc.RowIndex, cc.ColIndex].DataSource;
				// The list box keeps the first dictionary it receives; later calls do not replace
				// it.
				if (listBox.Dct == null)
				{
					listBox.Dct = dct;
				}
				var cellValue = TextBox.Text.Trim();
				
				if (typ == "decimal")
				{
					decimal dec;
					if (!string.IsNullOrEmpty(cellValue) && decimal.TryParse(cellValue, out dec))
					{
						// Decimals are shown with two decimal places for editing, e.g. 1234.5
						// becomes "1234.50", without group separators.
						TextBox.Text = dec.ToString("F2");
					}
				}
				else if (!string.IsNullOrEmpty(kodSlLit))
				{
					// For dictionary rows the stored key is shown through its display value. When
					// the lookup fails, the key itself is shown; a null or empty cell shows
					// nothing.
					var t = string.Empty;
					if (dct != null)
					{
						var key = string.Empty;
						if (grid[cc.RowIndex, cc.ColIndex].CellValue != null)
						{
							key = grid[cc.RowIndex, cc.ColIndex].CellValue.ToString();
						}
						if (!string.IsNullOrEmpty(key))
						{
							string value;
							t = dct.GetValue(key, out value) ? value : key;
						}
						// Seeding lastText lets the first typed character be compared against the
						// shown value.
						lastText = t;
					}
					TextBox.Text = t;
				}
			}

			if (TextBox.Text.Length > 0)
			{
				TextBox.SelectAll();
			}
		}

		/// <summary>
		/// Multi-line input is allowed only for "varchar" rows whose max metadata is exactly the
		/// string "3500".
		/// </summary>
		private bool GetAllowEnter()
		{
			return GetTyp() == "varchar" && GetMax() == "3500";
		}

		/// <summary>
		/// Only modified cells are written, and every path returns true. Empty text is stored as
		/// DBNull.
		/// </summary>
		protected override bool OnSaveChanges()
		{
			if (Grid.CurrentCell.IsModified)
			{
				var styleInfo = Grid.Model[RowIndex, ColIndex];
				var text = TextBox.Text.Trim();
				if (string.IsNullOrEmpty(text))
				{
					styleInfo.CellValue = DBNull.Value;
					return true;
				}
				var kodSlLit = GetKodSlLit();
				var typ = GetTyp();
				if (!string.IsNullOrEmpty(kodSlLit))
				{
					// Dictionary text must match an entry exactly; with no match, DBNull is stored
					// instead of the typed text.
					var val = ((IMyDictionary)styleInfo.DataSource).FindStringExact(text, false);
					styleInfo.CellValue = string.IsNullOrEmpty(val) ? (object)DBNull.Value : val;
					return true;
				}
				if (typ == "decimal")
				{
					text = text.Replace(" ", "");
				}
				DateTime dt;
				// Eight characters are read as year, month and day (4, 2 and 2 digits), joined
				// with dashes, parsed and stored as a short date string. Other date text is stored
				// as typed.
				if (typ == "date" && text.Length == 8 && DateTime.TryParse(string.Format("{0}-{1}-{2}", text.Substring(0, 4), text.Substring(4, 2), text.Substring(6, 2)), out dt))
				{
					styleInfo.CellValue = dt.ToShortDateString();
					return true;
				}
				styleInfo.CellValue = text;
			}
			return true;
		}

		/// <summary>
		/// Each row is drawn with its own metadata, looked up through GetTyp(rowIndex) rather than
		/// the current row.
		/// </summary>
		protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
		{
			style.HorizontalAlignment = GridHorizontalAlignment.Left;
			var grid = Grid as MyGridDataBoundGrid;
			if (grid != null && rowIndex > 0)
			{
				var typ = GetTyp(rowIndex);
				style.HorizontalAlignment = (typ == "decimal" || typ == "bigint") ? GridHorizontalAlignment.Right : GridHorizontalAlignment.Left;
				if (!string.IsNullOrEmpty(GetKodSlLit(rowIndex)))
				{
					var dic = (IMyDictionary)style.DataSource;
					// The dictionary's Rowindex is set to the drawn row only for this lookup and
					// put back to 0 afterwards.
					dic.Rowindex = rowIndex;
					string value;
					if (dic.GetValue(style.Text, out value))
					{
						style.Text = value;
					}
					dic.Rowindex = 0;
				}
				// Outside edit mode the row grows to fit the measured text but never shrinks here.
				if (!grid.Panel.ControlPanelController.IsEdit)
				{
					//wielolinijkowe teskty nie programuje przejścia do nowej linii, więc w tym miejscu zwiększam wysokość w momencie rysowania
					var size = g.MeasureString(style.Text, style.Font.GdipFont);
					if (size.Height > Grid.Model.RowHeights[rowIndex])
					{
						Grid.Model.RowHeights[rowIndex] = (int)(size.Height + 2);
					}
				}

			}
			base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
		}

		/// <summary>
		/// Checks partial input while typing with the validator for the row's type, passing all
		/// metadata and the cell's dictionary.
		/// </summary>
		public override bool ValidateString(string text)
		{
			var cc = Grid.CurrentCell;
			var grid = (MyGridDataBoundGrid)Grid;
			return GridValidatorFactory.Create(GetTyp()).ValidatePartialString(text, GetMin(), GetMax(), GetRegex(), GetKodSlLit(), GetPrec(), GetScale(), grid[cc.RowIndex, cc.ColIndex].DataSource as IMyDictionary);
		}

		/// <summary>
		/// Errors are keyed by "row,col" in grid.CellErrors. Empty text fails with the not-null
		/// error and skips the type validator.
		/// </summary>
		protected override bool OnValidate()
		{
			var colName = string.Format("{0},{1}", RowIndex, ColIndex);
			var isValid = true;
			var errMsg = string.Empty;
			var text = TextBoxText.Trim();
			var grid = (MyGridDataBoundGrid)Grid;
			var cc = grid.CurrentCell;
			var kodSlLit = GetKodSlLit();
			var typ = GetTyp();

			if (string.IsNullOrEmpty(text))
			{
				isValid = false;
				grid.CellErrors[colName] = errMsg = MyGridDataBoundGrid.VAL_NOT_NULL_ERROR;
			}
			if (isValid)
			{
				isValid = GridValidatorFactory.Create(GetTyp()).ValidateString(text, GetMin(), GetMax(), GetRegex(), GetKodSlLit(), GetPrec(), GetScale(), grid[cc.RowIndex, cc.ColIndex].DataSource as IMyDictionary, out errMsg);
				grid.CellErrors[colName] = errMsg;
			}
			// On success the error entry is removed, and the tooltip is turned off and on around
			// RemoveAll to clear any shown tip.
			if (isValid)
			{
				grid.CellErrors.Remove(colName);
				grid.ToolTip.Active = false;
				grid.ToolTip.RemoveAll();
				grid.ToolTip.Active = true;
			}
			grid.CurrentCellValidatingProcessed = true;
			// Invalid dictionary and date cells reopen the popup and anchor the error tip to its
			// visible list or calendar, so input is blocked. Other types only warn and point the
			// tip at the text box.
			if (!isValid && ((!string.IsNullOrEmpty(kodSlLit) || typ == "date")))
			{
				DropDownContainer.ShowPopup(Point.Empty);
				grid.ShowValidatingTip(errMsg, "Nie można kontynuować wprowadzania danych", ToolTipIcon.Error, typ == "date" ? (Control)monthCalendar : DropDownContainer.Controls[0]);
				return false;
			}
			if (!isValid)
			{
				grid.ShowValidatingTip(errMsg, "Nie zapomnij poprawić pola przed zapisem", ToolTipIcon.Warning, TextBox);
				return false;
			}
			return true;
		}

		#region ControlPanel helpers

		/// <summary>
		/// The helpers without a row read the controller's current values. The row overloads
		/// convert the grid row to a binder position first. Missing values become an empty string,
		/// so checks such as typ == "date" are false.
		/// </summary>
		private string GetTyp()
		{
			return GetCellValue("typ");
		}

		private string GetTyp(int rowIndex)
		{
			return GetCellValue("typ", rowIndex);
		}

		private string GetKodSlLit()
		{
			return GetCellValue("kod_sl_lit");
		}

		private string GetKodSlLit(int rowIndex)
		{
			return GetCellValue("kod_sl_lit", rowIndex);
		}

		private string GetPrec()
		{
			return GetCellValue("prec");
		}

		private string GetScale()
		{
			return GetCellValue("scale");
		}

		private string GetMin()
		{
			return GetCellValue("min");
		}

		private string GetMax()
		{
			return GetCellValue("max");
		}

		private string GetRegex()
		{
			return GetCellValue("regex");
		}

		private string GetCellValue(string mappingName)
		{
			var value = ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.GetCellValue(mappingName);
			if (value != null)
			{
				return value.ToString();
			}
			return string.Empty;
		}

		private string GetCellValue(string mappingName, int rowIndex)
		{
			var position = ((MyGridDataBoundGrid)Grid).Binder.RowIndexToPosition(rowIndex);
			var value = ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.GetCellValue(position, mappingName);
			if (value != null)
			{
				return value.ToString();
			}
			return string.Empty;
		}

		#endregion

		#region Popup container helpers

		public HScrollBar HScrollBar
		{
			get { return hScrollBar; }
		}

		/// <summary>
		/// All three controls are added to the popup once; DropDownContainerShowingDropDown chooses
		/// which are visible.
		/// </summary>
		protected override void InitializeDropDownContainer()
		{
			base.InitializeDropDownContainer();
			if (DropDownContainer != null)
			{
				DropDownContainer.Controls.Add(listBox);
				DropDownContainer.Controls.Add(hScrollBar);
				DropDownContainer.Controls.Add(monthCalendar);
			}
		}

		/// <summary>
		/// The calendar takes its date from the text and its min and max from metadata when they
		/// parse. Its popup is the cached calendar size plus 2 each way. Grid handlers may cancel
		/// the popup or change its size.
		/// </summary>
		public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
		{
			var isCalendar = GetTyp() == "date";
			listBox.Visible = hScrollBar.Visible = !isCalendar;
			monthCalendar.Visible = isCalendar;

			var cc = Grid.CurrentCell;
			if (isCalendar)
			{
				DateTime dt;
				if (DateTime.TryParse(TextBox.Text, out dt))
				{
					monthCalendar.SetDate(dt);
				}
				if (DateTime.TryParse(GetMin(), out dt))
				{
					monthCalendar.MinDate = dt;
				}
				if (DateTime.TryParse(GetMax(), out dt))
				{
					monthCalendar.MaxDate = dt;
				}

				var args = new GridCurrentCellShowingDropDownEventArgs(new Size(CalendarControlSize.Width + 2,
					CalendarControlSize.Height + 2));
				Grid.RaiseCurrentCellShowingDropDown(args);
				if (args.Cancel)
				{
					e.Cancel = true;
					return;
				}

				DropDownContainer.Size = args.Size;
			}
			else
			{
				// Shows one row more than the dictionary has, capped at 9: 3 entries give 4 rows,
				// 20 give 9.
				listBox.Height = listBox.ItemHeight * Math.Min(9, listBox.Dct.Count + 1);
				var width = cc.Renderer.Control.Width;
				// The list width is the editor width plus the button bar plus 5, but at least 220.
				var w = Math.Max(width + cc.Model.ButtonBarSize.Width + 5, 220);
				if (listBox.Dct.IsWide)
				{
					listBox.Width = w * 3;
				}

				var args = new GridCurrentCellShowingDropDownEventArgs(listBox.Size);
				Grid.RaiseCurrentCellShowingDropDown(args);
				if (args.Cancel)
				{
					e.Cancel = true;
					return;
				}

				listBox.Size = args.Size;
				listBox.Width = w;
				initWidth = w;
				if (firstShow)
				{
					DropDownContainer.Size = new Size(w, listBox.Height + 7);
					firstShow = false;
				}
				else
				{
					// Adds 15 to fit the scroll bar placed under the list.
					DropDownContainer.Size = new Size(w, listBox.Height + 15);
				}
				listBox.Visible = true;
				HScrollBar.Width = DropDownContainer.Size.Width;
				HScrollBar.Height = 15;
				// One small or large step scrolls by a whole popup width, and the range is three
				// widths.
				HScrollBar.Maximum = DropDownContainer.Size.Width * 3;
				HScrollBar.LargeChange = DropDownContainer.Size.Width;
				HScrollBar.SmallChange = DropDownContainer.Size.Width;
				HScrollBar.Left = 0;
				HScrollBar.Value = 0;

				// Wide dictionaries open three widths wide with the scroll value at two widths,
				// which moves the popup through HScrollBarValueChanged.
				if (listBox.Dct.IsWide)
				{
					DropDownContainer.Width = w * 3;
					HScrollBar.Value = w * 2;
				}

				listBox.Count = cc.Renderer.StyleInfo.DataSource != null ? ((IMyDictionary)cc.Renderer.StyleInfo.DataSource).Count : 0;

				// Preselects the entry whose key matches the current text, if any.
				var key = listBox.Dct.FindKey(TextBoxText);
				KeyValuePair<string, string> item;
				if (key != null && listBox.Dct.GetItem(key, out item))
				{
					var index = listBox.Dct.IndexOf(item);
					listBox.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Dates focus the calendar. Lists place the scroll bar under the list, record the parent's
		/// left edge for scrolling, and focus the list.
		/// </summary>
		public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
		{
			base.DropDownContainerShowedDropDown(sender, e);
			if (GetTyp() == "date")
			{
				monthCalendar.Focus();
				return;
			}
			HScrollBar.Top = listBox.Height;

			if (initWidth == 0)
			{
				initWidth = listBox.Width;
				DropDownContainer.Size = new Size(listBox.Width, listBox.Height + 15);
			}
			initLeft = DropDownContainer.Parent.Left;
			listBox.Focus();
		}

		/// <summary>
		/// On Done for a date row, the chosen date is written as a short date string and the box is
		/// marked modified. If the grid refuses the change, the method returns before the base
		/// close handling.
		/// </summary>
		public override void ChildClosing(IPopupChild childUi, PopupCloseType popupCloseType)
		{
			var isCalendar = GetTyp() == "date";
			if (popupCloseType == PopupCloseType.Done && isCalendar)
			{
				if (!NotifyCurrentCellChanging())
				{
					return;
				}

				ControlValue = monthCalendar.SelectionStart.ToShortDateString();
				TextBox.SelectAll();
				TextBox.Modified = true;
				TextBox.Focus();
			}

			base.ChildClosing(childUi, popupCloseType);
		}

		/// <summary>
		/// Shifts the popup left and widens it by the scroll value so its right edge stays put,
		/// clamping the left edge at 0. Example: initLeft 100, initWidth 220, value 440: left -340
		/// is clamped to 0, width becomes 660, and the scroll bar Left is 440 - 340 = 100.
		/// </summary>
		private void HScrollBarValueChanged(object sender, EventArgs e)
		{
			DropDownContainer.Parent.Left = initLeft - HScrollBar.Value;
			DropDownContainer.Parent.Width = initWidth + HScrollBar.Value;
			DropDownContainer.Width = initWidth + HScrollBar.Value;
			var diff = 0;
			if (DropDownContainer.Parent.Left < 0)
			{
				diff = DropDownContainer.Parent.Left;
				DropDownContainer.Parent.Left -= diff;
			}
			HScrollBar.Left = (DropDownContainer.Width - initWidth) + diff;
		}
		/// <summary>
		/// Inserts s at the caret or replaces the selection, then puts the caret one character past
		/// the start. Example: "ABCD" with "BC" selected and s "X" gives "AXD" with the caret at 2.
		/// </summary>
		public void SendText(string s)
		{
			var start = TextBox.SelectionStart;
			var length = TextBox.SelectionLength;

			if (length == 0)
			{
				if (start == 0)
				{
					TextBox.Text = s + TextBox.Text;
					TextBox.SelectionStart = start + 1;
				}
				else if (start == TextBox.Text.Length)
				{
					TextBox.Text = TextBox.Text + s;
					TextBox.SelectionStart = start + 1;
				}
				else
				{
					var newText = TextBox.Text.Substring(0, start);
					newText += s;
					newText += TextBox.Text.Substring(start);
					TextBox.Text = newText;
					TextBox.SelectionStart = start + 1;
				}
			}
			else
			{
				if (start == 0)
				{
					TextBox.Text = s + TextBox.Text.Substring(length);
				}
				else
				{
					var newText = TextBox.Text.Substring(0, start);
					newText += s;
					newText += TextBox.Text.Substring(start + length);
					TextBox.Text = newText;
				}
				TextBox.SelectionStart = start + 1;
			}
		}
		public void SelectAll()
		{
			TextBox.SelectAll();
		}

		#endregion

		#region IMyGridDropDownCellRenderer Members

		/// <summary>
		/// Explicit members expose the base renderer's protected state through
		/// IMyGridDropDownCellRenderer.
		/// </summary>
		GridDropDownContainer IMyGridDropDownCellRenderer.DropDownContainer
		{
			get { return DropDownContainer; }
		}

		GridControlBase IMyGridDropDownCellRenderer.Grid
		{
			get { return Grid; }
		}

		int IMyGridDropDownCellRenderer.RowIndex
		{
			get { return RowIndex; }
		}

		int IMyGridDropDownCellRenderer.ColIndex
		{
			get { return ColIndex; }
		}

		System.Windows.Forms.TextBoxBase IMyGridDropDownCellRenderer.TextBox
		{
			get { return TextBox; }
		}

		#endregion
	}

	/// <summary>
	/// Cell model that makes the grid use MyGridDeklaracjeCellRenderer for its cells.
	/// </summary>
	public class MyGridDeklaracjeCellModel : GridDropDownCellModel
	{
		public MyGridDeklaracjeCellModel(GridModel grid)
			: base(grid)
		{
		}

		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			return new MyGridDeklaracjeCellRenderer(control, this);
		}

		/// <summary>
		/// Serialization constructor, forwarded to the base model.
		/// </summary>
		protected MyGridDeklaracjeCellModel(
			SerializationInfo info,
			StreamingContext context )
			: base(info, context)
		{
		}
	}

}
