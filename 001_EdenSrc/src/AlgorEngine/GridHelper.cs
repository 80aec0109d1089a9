/*
 * Static helpers for MyControlPanel grids: moving or seeking the current record, attaching
 * dictionary (combo) data sources to columns, pausing repaint, reloading a grid on another open
 * form, deleting rows by id and reading the database clock. Most entry points take an owner and a
 * panel name, climb to an enclosing MyTabPageAdv or MyForm with DalvofenBuilder.FindTopControl,
 * then descend with FindBottomControl and cast to MyControlPanel. Column handling is driven by
 * PanelParams.Columns[mappingName]: GridEdit "G" sends the query to the grid column style through
 * SetDataColHelper, "E" sends it to the bound MyTextBox, and LpSelekcja above zero also refreshes
 * the selection grid drop-down. GridBegUpd and GridEndUpd wrap the grid's BeginUpdate and
 * EndUpdate and are used as a pair around bulk changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dict;
using Syncfusion.Windows.Forms.Grid;
using System.Data;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    public static class GridHelper
    {
        /// <summary>
        /// Finds the panel under the owner's enclosing MyTabPageAdv; if the found control is not a
        /// MyControlPanel, nothing happens.
        /// </summary>
        public static void GridFirstRec(object owner, string panelName)
        {
            Control c = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv)), panelName);
            if (c is MyControlPanel)
            {
                MyControlPanel controlPanel = c as MyControlPanel;
                // The Count > 0 check leaves a grid with no records untouched.
                if (controlPanel.Grid != null && controlPanel.ControlPanelController.Count > 0)
                {
                    controlPanel.Grid.MoveCurrentCellToFirstRow();
                    // After moving the current cell, scrolls so cell (1, 1) is visible, so the
                    // first record is on screen even if the grid had been scrolled down.
                    controlPanel.Grid.ScrollCellInView(1, 1);
                }
            }
        }

        /// <summary>
        /// Same as the lookup overload but for a panel already in hand; a null panel is tolerated
        /// and ignored.
        /// </summary>
        public static void GridFirstRec(MyControlPanel controlPanel)
        {
            if (controlPanel != null && controlPanel.Grid != null && controlPanel.ControlPanelController.Count > 0)
            {
                controlPanel.Grid.MoveCurrentCellToFirstRow();
                controlPanel.Grid.ScrollCellInView(1, 1);
            }
        }
        /// <summary>
        /// Ustawia kursor w siatce na rekordzie o wskazanej kolumnie i wartości
        /// </summary>
        /// <param name="owner">Obiekt wywołujący</param>
        /// <param name="panelName">Nazwa panelu / siatki</param>
        /// <param name="fieldsAndValues">Nazwa pola i oczekiwana wartość, parami nazwa i wartość</param>
        public static void GridRecordSeek(object owner, string panelName, params string[] fieldsAndValues)
        {
            // The search scope is the enclosing MyTabPageAdv; the id-based overload taking an
            // owner uses MyForm instead.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            var c = DalvofenBuilder.FindBottomControl(top, panelName);
            MyControlPanel controlPanel = c as MyControlPanel;
            // Pairs are name then value, so an odd count cannot be split and the seek is
            // abandoned. Example: ("kod", "A1", "nazwa", "Ko") gives names [kod, nazwa] and values
            // [A1, Ko].
            if (controlPanel == null || controlPanel.Grid == null ||
                fieldsAndValues.Length % 2 == 1) { return; } // fieldsAndValues  length must be even

            string[] names = fieldsAndValues.Where((value, index) => index % 2 == 0).ToArray();
            string[] values = fieldsAndValues.Where((value, index) => index % 2 == 1).ToArray();

            // Each name is turned into a grid column index; if any name has no column (index 0 or
            // less) the whole seek is dropped rather than matching on fewer columns.
            int[] cols = names.Select(f => controlPanel.Grid.Binder.NameToColIndex(f)).ToArray();
            if (cols.Any(i => i <= 0))
            {
                return;
            }
            // The current cell moves to the first named column in its current row even when the
            // panel is in edit mode, because the IsEdit exit comes after this line.
            controlPanel.Grid.CurrentCell.MoveTo(controlPanel.Grid.CurrentCell.RowIndex, cols[0]);
            if (controlPanel.ControlPanelController.IsEdit) { return; }
            // The search runs only when the current cell has a renderer control to focus and there
            // is at least one record.
            if (controlPanel.Grid.CurrentCell.Renderer != null && controlPanel.Grid.CurrentCell.Renderer.Control != null && controlPanel.Grid.Binder.RecordCount > 0)
            {
                // Rows are scanned from 1 to RecordCount and the first row where every column
                // matches wins.
                for (int i = 1; i <= controlPanel.Grid.Binder.RecordCount; i++)
                {
                    bool match = true;
                    for (int k = 0; k < cols.Length; k++)
                    {
                        // Matching is by prefix of the cell text using string.StartsWith, which is
                        // case-sensitive: a cell "A123" matches the value "A1", and an empty value
                        // matches any cell.
                        if (!controlPanel.Grid[i, cols[k]].CellValue.ToString().StartsWith(values[k]))
                        {
                            match = false;
                        }
                    }
                    if (match)
                    {
                        controlPanel.Grid.CurrentCell.MoveTo(i, cols[0]);
                        // Focus goes to the renderer's control so the found cell becomes the
                        // active one.
                        controlPanel.Grid.CurrentCell.Renderer.Control.Focus();
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Ustawia kursor w siatce na rekordzie o wskazanym id
        /// </summary>
        /// <param name="controlPanel">Panel / Siatka</param>
        /// <param name="id">id rekordu</param>
        public static void GridRecordSeek(MyControlPanel controlPanel, long id)
        {
            // Find returns the record position for the given id, or -1 when no record has that id;
            // in that case the current cell stays where it is.
            int i = controlPanel.ControlPanelController.Find("id", id);
            if (i > -1)
            {
                controlPanel.Grid.MoveCurrentCellToPosition(i);
            }
        }
        /// <summary>
        /// Ustawia kursor w siatce na rekordzie o wskazanym id
        /// </summary>
        /// <param name="owner">Obiekt wywołujący</param>
        /// <param name="panelName">Nazwa panelu / siatki</param>
        /// <param name="id">id rekordu</param>
        public static void GridRecordSeek(object owner, string panelName, long id)
        {
            // Climbs to MyForm rather than MyTabPageAdv, so panels that are not on a tab page can
            // be reached.
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyForm));
            var c = DalvofenBuilder.FindBottomControl(top, panelName);

            GridRecordSeek(c as MyControlPanel, id);

        }
        /// <summary>
        /// Ustawia źródło danych słownikowych dla kolumny w siatce - wywoływane w zdarzeniu OnPanelLoad
        /// </summary>
        /// <param name="controlPanel">Panel / siatka</param>
        /// <param name="mappingName">Kolumna</param>
        public static void GridSetComboSelect(MyControlPanel controlPanel, string mappingName)
        {
            // This overload uses the column's own stored CbSelect query rather than one passed in.
            if (controlPanel != null)
            {
                if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "G")
                {
                    var AddNewStyleInfo = controlPanel.Grid.GetColStyleInfo(mappingName);
                    // SetDataCol receives the column's style along with the mapping and panel
                    // names, so the drop-down is attached to that grid column.
                    SetDataColHelper.SetDataCol(controlPanel.PanelParams.Columns[mappingName].CbSelect, controlPanel, AddNewStyleInfo, mappingName, controlPanel.Name);

                }
                else if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "E")
                {
                    MyTextBox control = controlPanel.BindedControls[mappingName] as MyTextBox;
                    if (control != null)
                    {
                        control.SetDataCombo(controlPanel.PanelParams.Columns[mappingName].CbSelect);
                        // ReadValue re-reads the bound value, so the text box shows the entry
                        // matching its current value in the newly loaded combo data.
                        control.DataBindings[0].ReadValue();
                    }

                }
                // Checked separately from the GridEdit branch, so a column can get both a combo
                // source and a selection drop-down.
                if (controlPanel.PanelParams.Columns[mappingName].LpSelekcja > 0)
                {
                    controlPanel.MySelectionGrid.SetSelectionDropDownDataSource(controlPanel.PanelParams.Columns[mappingName]);
                }
            }
            else
            {
                // A null panel is reported to the user through Messages.ShowError instead of
                // throwing.
                Messages.ShowError("GridSetComboSelect sie nie wykonal :( " + mappingName, "Komunikat", true);
            }
        }
        /// <summary>
        /// Ustawia źródło danych słownikowych dla kolumny w siatce - wywoływane w zdarzeniu OnPanelLoad
        /// </summary>
        /// <param name="controlPanel">Panel / siatka</param>
        /// <param name="mappingName">Kolumna</param>
        /// <param name="select">Zapytanie SELECT</param>
        public static void GridSetComboSelect(MyControlPanel controlPanel, string mappingName, string select)
        {
            // Backslash-apostrophe sequences become double quotes, e.g. name = \'x\' turns into
            // name = "x". This runs before the null check, so select must not be null.
            select = select.Replace(@"\'", "\"");
            if (controlPanel != null)
            {
                if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "G")
                {
                    var AddNewStyleInfo = controlPanel.Grid.GetColStyleInfo(mappingName);
                    SetDataColHelper.SetDataCol(select, controlPanel, AddNewStyleInfo, mappingName, controlPanel.Name);

                }
                else if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "E")
                {
                    MyTextBox control = controlPanel.BindedControls[mappingName] as MyTextBox;
                    if (control != null)
                    {
                        // Only the "E" branch passes the query through the form's RegexReplace
                        // before use; the "G" branch uses it as given.
                        select = controlPanel.MyForm.RegexReplace(select);
                        control.SetDataCombo(select);
                        // Unlike the overload without a query, this one checks that a binding
                        // exists before calling ReadValue.
                        if (control.DataBindings != null && control.DataBindings.Count > 0)
                        {
                            control.DataBindings[0].ReadValue();
                        }
                    }

                }
                if (controlPanel.PanelParams.Columns[mappingName].LpSelekcja > 0)
                {
                    controlPanel.MySelectionGrid.SetSelectionDropDownDataSource(controlPanel.PanelParams.Columns[mappingName]);
                }
            }
            else
            {
                Messages.ShowError("GridSetComboSelect sie nie wykonal :( " + mappingName, "Komunikat", true);
            }
        }
        /// <summary>
        /// Looks first under MyTabPageAdv and falls back to MyForm, returning silently if neither
        /// is found. Only "G" columns get a new source here; "E" text boxes are not touched.
        /// </summary>
        public static void GridSetComboSelectMyForm(object owner, string panelName, string mappingName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            if (top == null)
            {
                top = DalvofenBuilder.FindTopControl(owner, typeof(MyForm));
                if (top == null)
                {
                    return;
                }
            }
            var c = DalvofenBuilder.FindBottomControl(top, panelName);
            MyControlPanel controlPanel = c as MyControlPanel;
            if (controlPanel != null)
            {
                if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "G")
                {
                    var AddNewStyleInfo = controlPanel.Grid.GetColStyleInfo(mappingName);
                    SetDataColHelper.SetDataCol(controlPanel.PanelParams.Columns[mappingName].CbSelect, controlPanel, AddNewStyleInfo, mappingName, controlPanel.Name);
                    // Refresh repaints the grid so cells show text from the new combo source.
                    controlPanel.Grid.Refresh();
                }
                if (controlPanel.PanelParams.Columns[mappingName].LpSelekcja > 0)
                {
                    controlPanel.MySelectionGrid.SetSelectionDropDownDataSource(controlPanel.PanelParams.Columns[mappingName]);
                }
            }
        }
        /// <summary>
        /// Like GridSetComboSelectMyForm but searches only under MyTabPageAdv and has no MyForm
        /// fallback.
        /// </summary>
        public static void GridSetComboSelectPanel(object owner, string panelName, string mappingName)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            var c = DalvofenBuilder.FindBottomControl(top, panelName);
            MyControlPanel controlPanel = c as MyControlPanel;
            if (controlPanel != null)
            {
                if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "G")
                {
                    var AddNewStyleInfo = controlPanel.Grid.GetColStyleInfo(mappingName);
                    SetDataColHelper.SetDataCol(controlPanel.PanelParams.Columns[mappingName].CbSelect, controlPanel, AddNewStyleInfo, mappingName, controlPanel.Name);
                    controlPanel.Grid.Refresh();
                }
                if (controlPanel.PanelParams.Columns[mappingName].LpSelekcja > 0)
                {
                    controlPanel.MySelectionGrid.SetSelectionDropDownDataSource(controlPanel.PanelParams.Columns[mappingName]);
                }
            }
        }
        /// <summary>
        /// Ustawia źródło danych słownikowych dla kolumny w siatce - wywoływane w zdarzeniu OnPanelLoad, używane w Audit
        /// </summary>
        /// <param name="owner">Obiekt wywołujący</param>
        /// <param name="panelName">Nazwa panelu / siatki</param>
        /// <param name="mappingName">Kolumna</param>
        /// <param name="select">Zapytanie SELECT</param>
        public static void GridSetComboSelectPanel(object owner, string panelName, string mappingName, string select)
        {
            Control top = DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv));
            var c = DalvofenBuilder.FindBottomControl(top, panelName);
            MyControlPanel controlPanel = c as MyControlPanel;
            if (controlPanel != null)
            {
                // The quote replacement happens only after the panel is found, and the "E" branch
                // below does not apply RegexReplace, unlike the two-argument panel overload.
                select = select.Replace(@"\'", "\"");
                if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "G")
                {
                    var AddNewStyleInfo = controlPanel.Grid.GetColStyleInfo(mappingName);
                    SetDataColHelper.SetDataCol(select, controlPanel, AddNewStyleInfo, mappingName, controlPanel.Name);

                }
                else if (controlPanel.PanelParams.Columns[mappingName].GridEdit == "E")
                {
                    MyTextBox control = controlPanel.BindedControls[mappingName] as MyTextBox;
                    if (control != null)
                    {
                        control.SetDataCombo(select);
                        control.DataBindings[0].ReadValue();
                    }

                }
                if (controlPanel.PanelParams.Columns[mappingName].LpSelekcja > 0)
                {
                    controlPanel.MySelectionGrid.SetSelectionDropDownDataSource(controlPanel.PanelParams.Columns[mappingName]);
                }
            }
        }
        /// <summary>
        /// Metoda uspokajająca odświeżanie siatki (emituje zdarzenie gridControl_QueryCellInfo)
        /// </summary>
        /// <param name="controlPanel">Panel / siatka</param>
        public static void GridBegUpd(MyControlPanel controlPanel)
        {
            // BeginUpdate holds back grid repainting until the matching GridEndUpd; a panel
            // without a grid is ignored silently, while a null panel is reported.
            if (controlPanel != null)
            {
                if (controlPanel.Grid != null)
                    controlPanel.Grid.BeginUpdate();
            }
            else
            {
                Messages.ShowError("GridBegUpd sie nie wykonal :(", "Komunikat", true);
            }
        }
        /// <summary>
        /// Metoda uspokajająca odświeżanie siatki do EndUpd
        /// </summary>
        /// <param name="controlPanel">Panel / siatka</param>
        public static void GridEndUpd(MyControlPanel controlPanel)
        {
            if (controlPanel != null )
            {
                if (controlPanel.Grid != null )
                    controlPanel.Grid.EndUpdate();
            }
            else
            {
                Messages.ShowError("GridEndUpd sie nie wykonal :(", "Komunikat", true);
            }
        }
        /// <summary>
        /// Metoda odświeżająca siatkę z innego formularza, do odświeżenia siatki kontekstowej
        /// </summary>
        /// <param name="formText">Tekst zawarty w nazwie formularza</param>
        /// <param name="gridName">Nazwa siatki</param>
        public static void GridRefreshForm(string formText, string gridName)
        {
            // Forms are matched by substring of their caption, and only the first matching form is
            // handled: the loop breaks there even if that form has no panel named gridName.
            foreach (MyForm form in MyForm.OpenedForms)
            {
                if(form.Text.Contains(formText))
                {
                    MyControlPanel control = DalvofenBuilder.FindBottomControl(form, gridName) as MyControlPanel;   
                    if(control!=null)
                    {
                        control.ControlPanelController.ReloadData(true, true, false);
                    }
                    break;
                }

            }
        }
        /// <summary>
        /// Metoda usuwające rekord / wiersz z siatki
        /// </summary>
        /// <param name="owner">Obiekt wywołujący</param>
        /// <param name="panelName">Nazwa panelu / siatki</param>
        /// <param name="values">tablica wartości ze zmiennej zaznaczony_id</param>
        public static void GridDeleteRek(object owner, string panelName, object[] values)
        {
            Control top = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv)), panelName);
            if (top is MyControlPanel)
            {
                MyControlPanel controlPanel = top as MyControlPanel;
                // Nothing is done for an empty grid or an empty or null values array.
                if (controlPanel.Grid != null && controlPanel.Grid.Binder.RecordCount > 0 && values != null && values.Length > 0)
                {
                    // Select is lazy, so long.Parse runs inside the foreach below; a value that is
                    // not a number throws inside the try and reaches DbFactory.ProcessException.
                    IEnumerable<long> ids = values.Select(x => long.Parse(x.ToString()));
                    // Selections are cleared before rows are removed.
                    controlPanel.Grid.Selections.Clear();
                    try
                    {
                        controlPanel.Grid.BeginUpdate();
                        foreach (long d in ids)
                        {
                            // Each record whose id text equals d triggers DeleteGridRow by id, not
                            // by row index; Count is read again on every pass, so it follows rows
                            // removed during the loop.
                            for (int i = 0; i < controlPanel.ControlPanelController.Count; i++)
                            {
                                if (controlPanel.ControlPanelController.GetCellValue(i, "id").ToString() == d.ToString())
                                {
                                    controlPanel.ControlPanelController.DeleteGridRow(d);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        DbFactory.ProcessException(ex, controlPanel);
                    }
                    finally
                    {
                        // In finally so BeginUpdate is always matched by EndUpdate, even when a
                        // parse or delete fails, and the grid is repainted once at the end.
                        controlPanel.Grid.EndUpdate();
                        controlPanel.Grid.Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// Metoda zwracająca aktualną wartość daty i czasu z serwera
        /// </summary>
        /// <returns>Aktualna data i czas z serwera</returns>
        public static DateTime GetCurrentTimeFromDb()
        {
            // DateTime.MinValue is what callers get when the query fails or returns no row, since
            // exceptions below are swallowed.
            DateTime czas = DateTime.MinValue;
            using (IDbCommand dc = DbFactory.GetCommand("SELECT now() "))
            {
                try
                {
                    using (IDataReader dr = dc.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // The first column of the first row is cast straight to DateTime;
                            // now() is evaluated by the database server, so the value is the
                            // server's clock rather than the local machine's.
                            czas = (DateTime)dr[0];
                        }
                    }
                }
                catch (Exception)
                { }
            }
            return czas;

        }
    }
}
