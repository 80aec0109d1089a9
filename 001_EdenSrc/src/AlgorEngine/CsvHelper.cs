/*
 * Exports a control panel to a semicolon-separated CSV file and then opens that file. ExportCsv
 * asks for a file name and writes either the grid's visible columns and current view rows or a
 * panel report. The report's header block is written first, and its data arrives through the
 * ReportExport Export event handled by Export_Export. Values are written with a decimal comma,
 * Tak/Nie for booleans and short dates. The static rowCount is shared by the report export and its
 * handler, so rows are numbered across every result set.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Eden.Src.Utils.Controller;
using Eden.Src.Utils.DataSource;
using Eden.Src.Utils.Export;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.AlgorEngine
{
	public static class CsvHelper
	{
		/// <summary>
		/// Holds the next Lp. number for report rows.
		/// </summary>
		private static int rowCount;

		public static void ExportCsv(MyControlPanel panel, bool grid = true)
		{
			// The suggested file name is based on the panel text for grid exports, and on the
			// report's "nazwa" cell otherwise.
			string desktop = panel.PanelParams.Tekst;
			if (!grid)
			{
				desktop = panel.ControlPanelController.GetCellValue("nazwa").ToString();
			}

			try
			{
				string pathToDestops = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				var save = new SaveFileDialog()
							   {
								   DefaultExt = "csv",
								   AddExtension = true,
								   FileName = IOHelper.GetIncrementingFileName(pathToDestops, desktop + ".csv"),
								   Filter = "Pliki Excel CSV (*.csv)|*.csv|Pliki Excel CSV (*.csv)|*.csv",
								   InitialDirectory = pathToDestops,
							   };
				if (save.ShowDialog() == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;
					string fileName = save.FileName;
					if (File.Exists(fileName))
					{
						// Deleting first matters because FileMode.OpenOrCreate does not truncate,
						// so a shorter export written over a longer file would keep the old tail
						// bytes.
						File.Delete(fileName);
					}

					using (var outputFile = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
					using (TextWriter tr = new StreamWriter(outputFile, UTF8Encoding.UTF8))
					{
						if (grid)
						{
							ExportGridCsv(panel, fileName, tr);
						}
						else
						{
							ExportReportCsv(panel, fileName, tr);
						}

						// Both flushes put the content on disk before Process.Start opens the file
						// in its associated application.
						tr.Flush();
						outputFile.Flush();
						Cursor.Current = Cursors.AppStarting;
						Process.Start(fileName);
						Cursor.Current = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including I/O or data errors in either export, ends in this dialog,
				// and a partly written file may remain.
				Messages.ShowError("Błąd podczas eksportu", ex, true);
			}
		}

		/// <summary>
		/// Gridem.
		/// </summary>
		private static void ExportGridCsv(MyControlPanel panel, string fileName, TextWriter tr)
		{
			MyStatusStrip statusStrip = panel.MyForm.StatusStip;

			// The export is reported to RodoHelper, with the target file and the panel's select
			// query, before any row is written.
			RodoHelper.MyExportRodo("excel", panel.ControlPanelController.From, true, false, false, panel.Text, "", fileName, panel.ControlPanelController.GetSelectQueryRegexReplace(true));

			// Nagłówek.
			List<string> excelHeader = new List<string>();
			int colCount = 0;
			excelHeader.Add("Lp.");
			colCount++;

			// A column is exported when its Lp is above zero, its GridEdit is "G" or "E", it isn't
			// hidden by the grid or the panel, and the controller has it. "G" columns come first
			// because false sorts before true, then each group is ordered by Lp.
			var cols = panel.PanelParams.Columns.Where(
						c =>
						{
							if (c.Value.Lp > 0 && (c.Value.GridEdit == "G" || c.Value.GridEdit == "E") && !panel.Grid.Model.HideCols[c.Key] && !panel.GetHideColumn(c.Key) && panel.ControlPanelController.HasColumn(c.Key))
							{
								return true;
							}

							return false;
						}
						).OrderBy(c => c.Value.GridEdit != "G").ThenBy(c => c.Value.Lp).Select(c => c.Key).ToList();

			// Columns with a CbSelect are exported as the grid's displayed text rather than the
			// raw value.
			var caseInsensitiveColumns = new HashSet<string>(
						from x in panel.PanelParams.Columns
						where !string.IsNullOrEmpty(x.Value.CbSelect)
						select x.Key
						);

			statusStrip.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
			panel.MyForm.StatusStip.Refresh();

			// Nagłówek excel.
			foreach (var col in cols)
			{
				string clmName = panel.PanelParams.Columns[col].Tekst;
				if (string.IsNullOrEmpty(clmName))
				{
					clmName = col;
				}

				// A repeated header text gets the column key appended. Two columns titled Kwota
				// with keys k1 and k2 give "Kwota" and "Kwota_k2".
				if (excelHeader.Contains("\"" + clmName + "\""))
				{
					excelHeader.Add("\"" + clmName + "_" + col + "\"");
				}
				else
				{
					excelHeader.Add("\"" + clmName + "\"");
				}

				colCount++;
			}

			tr.WriteLine(string.Join(";", excelHeader));

			// Dane.
			int colNumber;
			int i = 0;
			foreach (IGridDataSourceRowView dr in panel.ControlPanelController.GetCurrentViewRows())
			{
				// Holds one cell for Lp. plus one per exported column. Cells left null, such as a
				// column missing from both the binder and the bound controls, are written empty by
				// string.Join.
				object[] exportedRow = new object[colCount];
				colNumber = 0;
				exportedRow[colNumber] = (i + 1).ToString();
				colNumber++;
				foreach (string clmName in cols)
				{
					string searchColumn = string.Empty;

					bool decimalColumn = dr.GetColumnType(clmName) == typeof(decimal);
					bool boolColumn = dr.GetColumnType(clmName) == typeof(bool);
					bool dateColumn = dr.GetColumnType(clmName) == typeof(DateTime);
					bool intColumn = dr.GetColumnType(clmName) == typeof(byte) || dr.GetColumnType(clmName) == typeof(short) || dr.GetColumnType(clmName) == typeof(int);
					object tmp = dr.GetValue(clmName);

					// Columns named sub1 to sub8 skip all type handling and are written as plain
					// text.
					if (clmName.Length == 4 && clmName.StartsWith("sub") && '1' <= clmName[3] && clmName[3] <= '8')
					{
						exportedRow[colNumber] = tmp.ToString().ToCsv();
						colNumber++;
						continue;
					}

					if (tmp != null && !string.IsNullOrEmpty(tmp.ToString()))
					{
						int colIndex = panel.Grid.Binder.NameToColIndex(clmName);

						var bindedColumn = (panel.BindedControls != null && panel.BindedControls.ContainsKey(clmName)) ? panel.BindedControls[clmName] as IExportable : null;
						if (colIndex == -1 && bindedColumn != null)
						{
							exportedRow[colNumber] = searchColumn + bindedColumn.GetExportValue(tmp).ToCsv();
						}
						else if (colIndex > -1)
						{

							var parameter = tmp;

							if (parameter == null)
							{
								exportedRow[colNumber] = searchColumn ?? "";
							}
							else
							{
								if (decimalColumn)
								{
									decimal tempDec;
									if (!decimal.TryParse(parameter.ToString(), out tempDec))
									{
										tempDec = 0;
									}

									short temScale = panel.PanelParams.Columns[clmName].Scale;
									// A scale of -1 falls back to 4 places. Example: 12.5 with
									// scale 2 becomes "12.50", then "12,50".
									if (temScale == -1)
									{
										temScale = 4;
									}

									exportedRow[colNumber] = (SqlDecimal.ConvertToPrecScale(new SqlDecimal(tempDec), panel.PanelParams.Columns[clmName].Prec + 12, temScale)).ToString().Replace(".", ",");
								}
								else if (boolColumn)
								{
									bool b;
									if (!bool.TryParse(parameter.ToString(), out b))
									{
										b = false;
									}

									exportedRow[colNumber] = b ? "Tak" : "Nie";
								}
								else if (dateColumn)
								{
									DateTime tempDate;
									if (!DateTime.TryParse(tmp.ToString(), out tempDate))
									{
										tempDate = DateTime.MinValue;
									}

									exportedRow[colNumber] = tempDate.ToShortDateString();
								}
								else if (intColumn)
								{
									exportedRow[colNumber] = tmp;
								}
								else if (tmp == DBNull.Value || tmp == null)
								{
									exportedRow[colNumber] = string.Empty;
								}
								else
								{
									// Grid text is read at row i + 1 because grid row 0 is the
									// heading row.
									string tempStringBuffer = caseInsensitiveColumns.Contains(clmName) ? panel.GetCellText(i + 1, colIndex, true) : tmp.ToString();

									// Poprawki.
									if (!string.IsNullOrEmpty(tempStringBuffer))
									{
										tempStringBuffer = tempStringBuffer.Trim();
									}

									exportedRow[colNumber] = tempStringBuffer.ToCsv();
								}
							}
						}
					}
					else
					{
						exportedRow[colNumber] = "";
					}

					colNumber++;
				}

				tr.WriteLine(string.Join(";", exportedRow));

				// Dla dużych ilosci rysujemy kazdy sto wierszy.
				i++;
				// Every 100 rows, at 100, 200 and so on, the status bar shows the record count and
				// DoEvents lets the window repaint.
				if (i % 100 == 0)
				{
					statusStrip.CustomText.Text = " " + OsInfoHelper.MemoryAvailable() + string.Format(" / Rekord {0}", i);
					panel.MyForm.StatusStip.Refresh();
					Application.DoEvents();
				}
			}

			statusStrip.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
			panel.MyForm.StatusStip.Refresh();

			statusStrip.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
			panel.MyForm.StatusStip.Refresh();

			colNumber = 0;
			colNumber++;
			foreach (string clmName in cols)
			{
				colNumber++;
				statusStrip.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();
				panel.MyForm.StatusStip.Refresh();
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Type e: raport panelu.
		/// </summary>
		private static void ExportReportCsv(MyControlPanel panel, string fileName, TextWriter tr)
		{
			// Reset here because the static counter keeps its value from earlier exports.
			rowCount = 1;
			ControlPanelController controller = panel.ControlPanelController;
			string lp = controller.GetCellValue("lporz").ToString();
			string name = controller.GetCellValue("nazwa").ToString();
			string desc = controller.GetCellValue("opis").ToString();

			using (var exporter = new ReportExport())
			{
				// Build must run first because MyExportRodo reads exporter.Select.
				exporter.Build(panel, "");
				RodoHelper.MyExportRodo("csv", "", false, false, false, "OpenCSV", "", fileName, exporter.Select);

				// Nagłówek panleu.
				tr.WriteLine("Lp. = " + lp + ";;" + name + "(" + desc + ")");
				tr.WriteLine(string.Format("Data raportu;;{0:yyyy-MM-dd HH:mm}", DateTime.Now));
				// Each of the nine parameter slots is listed only when both its name and its value
				// are non-empty. The ";;" puts the value in the third column.
				for (int i = 1; i <= 9; i++)
				{
					string namePar = controller.GetCellValue(string.Format("name_par{0}", i)).ToString();
					string par = controller.GetCellValue(string.Format("par{0}", i)).ToString();

					if (!string.IsNullOrEmpty(namePar) && !string.IsNullOrEmpty(par))
					{
						tr.WriteLine(namePar + ";;" + par);
					}
				}

				// Attached before StartExport, because data rows reach the file only through
				// Export_Export.
				exporter.Export += Export_Export;
				exporter.StartExport(tr);
			}
		}

		private static void Export_Export(object exporter, System.Data.IDataReader dr, int numberOfExports)
		{
			// The sender is the TextWriter given to StartExport, not the ReportExport object.
			TextWriter tr = (TextWriter)exporter;

			// Nagłówek.
			if (numberOfExports == 1)
			{
				// Only the first result set writes a header. Later sets continue under it, with
				// Lp. still counting on from rowCount.
				var headerRow = new List<string>() { "Lp." };
				for (int exportIndex = 0; exportIndex < dr.FieldCount; exportIndex++)
				{
					headerRow.Add(dr.GetName(exportIndex).ToCsv());
				}

				tr.WriteLine(string.Join(";", headerRow));
			}

			while (dr.Read())
			{
				var exportedRow = new List<string>();

				exportedRow.Add((rowCount++).ToString());
				for (int i = 0; i < dr.FieldCount; i++)
				{
					var val = dr[i];
					// Decimal points become commas as in the grid export, but no scale conversion
					// is applied here.
					if (val is decimal)
					{
						val = val.ToString().Replace('.', ',');
					}
					else if (val is DateTime)
					{
						val = ((DateTime)val).ToShortDateString();
					}
					else if (val is bool)
					{
						val = ((bool)val) ? "Tak" : "Nie";
					}
					else
					{
						val = val.ToString().ToCsv();
					}

					exportedRow.Add(val.ToString());
				}

				tr.WriteLine(string.Join(";", exportedRow));
			}
		}
	}
}
