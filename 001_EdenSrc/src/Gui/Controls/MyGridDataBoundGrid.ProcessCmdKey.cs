/*
 * Routes every command key the data-bound grid receives to a panel action, so that function keys,
 * shortcuts, Escape and Enter act on the owning panel and its controller rather than only on the
 * stock grid. ProcessCmdKey tests the key data against a long chain of cases in a fixed order, and
 * the first case that returns decides the outcome: true swallows the key, while a call to
 * base.ProcessCmdKey hands it to the grid's own handling. Most cases branch on the controller's
 * IsEdit flag (editing a record versus browsing rows) and on Panel.Name, which selects
 * panel-specific dialogs, tables and algorithms. Keys no case claims are swallowed while browsing
 * unless Alt is part of them, and are passed to the grid while editing. ClipboardText supplies the
 * paste case with the clipboard's plain text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using Eden.Src.AlgorEngine;
using Eden.Src.Utils;
using Eden.Src.Sql;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Klasa reprezentująca przeźroczysty grid odpowiedzialny za obsługę klawiszy
    /// </summary>
    public partial class MyGridDataBoundGrid : GridDataBoundGrid, IMyEdenGrid
    {
        /// <summary>
        /// Przeźroczysty w relacji do formy gridowej Panela
        /// </summary>
        /// <param name="msg">Informacja o wiadomości do wysłania</param>
        /// <param name="keyData">Informacja o kodzie wciśniętego klucza</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With no form attached to the panel, every key is swallowed before any case runs;
            // later cases read Panel.MyForm without checking it (Ctrl+W, the Escape paths, the
            // price input box), so this test has to stay ahead of them.
            if (Panel.MyForm == null) return true;

            // While the form's MyHandle flag is set, every key is likewise swallowed here, ahead
            // of all the cases below.
            if (Panel.MyForm.MyHandle) return true;

            // The bufferProcessed flag is cleared on each key press whenever at least one handle
            // is registered with BarcodeScannerHelper; with none registered it keeps whatever
            // value it had.
            if (bufferProcessed && BarcodeScannerHelper.RegisteredHandlesCount > 0)
                bufferProcessed = false;

            #region Makropolecenia
            // While browsing, these Alt combinations (the Alt function keys, Alt+F4 among them,
            // and Alt+Down) are consumed with no action, so neither the grid nor any later case
            // sees them; in edit mode the whole block is skipped and they fall through to the rest
            // of the chain.
            if (!this.Panel.ControlPanelController.IsEdit)
            {
                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F2) == Keys.F2)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F3) == Keys.F3)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F4) == Keys.F4)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.Down) == Keys.Down)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F5) == Keys.F5)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F6) == Keys.F6)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F7) == Keys.F7)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F8) == Keys.F8)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F9) == Keys.F9)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F10) == Keys.F10)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F11) == Keys.F11)
                {
                    return true;
                }

                if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F12) == Keys.F12)
                {
                    return true;
                }

                // Alt+X and Ctrl+X are matched on the message's WParam, the raw virtual key code,
                // rather than on keyData. Because this block runs only while browsing, the Alt+X
                // case further down that types ź is reached only in edit mode.
                if ((keyData & Keys.Alt) == Keys.Alt && (int)msg.WParam == (int)Keys.X)
                {

                    return true;
                }

                if ((keyData & Keys.Control) == Keys.Control && (int)msg.WParam == (int)Keys.X)
                {
                    return true;
                }
            }
            #endregion Makropolecenia

            // Insert toggles the current row in the selection and then steps down one row, so
            // repeated presses mark consecutive rows. While editing, or when the panel has no
            // rows, the key is swallowed with no effect.
            if (keyData == Keys.Insert)
            {
                if (this.Panel.ControlPanelController.IsEdit || this.Panel.ControlPanelController.Count < 1)
                    return true;
                // AnyRangeContains tells whether the current row is already selected; SelectRange
                // with false removes it and with true adds it, so pressing Insert twice on a row
                // leaves it as it was.
                if (this.Selections.Ranges.AnyRangeContains(GridRangeInfo.Row(this.CurrentCell.RowIndex)))
                    Selections.SelectRange(GridRangeInfo.Row(this.CurrentCell.RowIndex), false);
                else
                    Selections.SelectRange(GridRangeInfo.Row(this.CurrentCell.RowIndex), true);
                // The cursor moves down only while the current row index is below the binder's
                // RecordCount: with 10 records, row 3 moves to row 4, while row 10 stays put, so
                // the cursor never goes past the last record.
                if (this.CurrentCell.RowIndex < this.Binder.RecordCount)
                    CurrentCell.MoveTo(GridRangeInfo.Row(this.CurrentCell.RowIndex + 1));
                return true;
            }

            // Delete while browsing clears the whole selection and sets the counters' saldo to 0
            // and 0 alongside it; the key never reaches the grid in browse mode.
            if (keyData == Keys.Delete && !this.Panel.ControlPanelController.IsEdit)
            {
                Selections.Clear(true);
                this.Panel.ControlPanelController.ControlPanelCountersController.SetSaldo(0, 0);
                return true;
            }

            // F1 opens help for the panel, looked up by the panel's name, and shows it only when
            // the browser reports a valid URL; the key is swallowed in every mode, so F1 never
            // reaches the grid.
            if (keyData == Keys.F1)
            {
                if (!this.Panel.ControlPanelController.IsEdit)
                {
                    EdenHelpBrowser helpBrowser = new EdenHelpBrowser(Panel.Name);
                    if (helpBrowser.HasValidUrl)
                        helpBrowser.Show();
                }
                return true;
            }

            // Ctrl+F1 opens help for the current column. The binder's ColIndexToField turns the
            // grid column into a field index, that index picks the bound column, and its
            // MappingName looks up the column's hint in the panel parameters. On column 0 nothing
            // happens; without a valid URL a message reports that no help entry is linked yet.
            if (keyData == (Keys.Control | Keys.F1))
            {
                int col;

                if (this.CurrentCell.ColIndex > 0)
                {
                    col = this.Binder.ColIndexToField(this.CurrentCell.ColIndex);
                    string name = GridBoundColumns[col].MappingName;
                    string hint = Panel.PanelParams.Columns[name].Hint;
                    EdenHelpBrowser helpBrowser = new EdenHelpBrowser(Panel.Name, name, hint);
                    if (helpBrowser.HasValidUrl)
                        helpBrowser.Show();
                    else
                        Eden.Src.Gui.Dialogs.Messages.ShowMessage("Z tym punktem nie zostało jeszcze skojarzone żadne hasło pomocy", "Komunikat", MessageBoxButtons.OK);
                }
                return true;
            }

            // Ctrl+F9 opens the Sdbf window for the panel, and Ctrl+F8 below opens the panel's
            // specification; both act only for an admin user, but both swallow the key for every
            // user.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.F9) == Keys.F9)
            {
                if (UserDataProvider.IsAdmin)
                {
                    Sdbf sdbf = new Sdbf(Panel);
                    sdbf.Show();
                }
                return true;
            }

            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.F8) == Keys.F8)
            {
                if (UserDataProvider.IsAdmin)
                {
                    string objName = Panel.Name;
                    object id;
                    // The panel's name is bound as the object_name parameter, and ExecuteScalar
                    // yields the first column of the first row, or null when no row matches, in
                    // which case nothing opens.
                    using (IDbCommand idCommand = DbFactory.GetCommand("SELECT id FROM iksys.a1 where object_name=:object_name"))
                    {
                        idCommand.Parameters.Add(DbFactory.GetDataParameter("object_name", objName));
                        id = idCommand.ExecuteScalar();
                    }
                    if (id != null)
                    {
                        // The id is parsed from its text form, so any numeric type the provider
                        // returns ends up as a long. It is stored on the new form as the view
                        // value :GVA1.id before BuildDalvofen builds definition A2 into that form,
                        // which is then titled with the panel's name and shown.
                        long lid = long.Parse(id.ToString());
                        MyForm frm = new MyForm("||||", null, null);
                        frm.SaveView(":GVA1.id", lid);
                        DalvofenBuilder.GetInstance.BuildDalvofen(frm, "A2", frm);
                        frm.Text = "Specyfikacja panelu " + objName;
                        frm.Show();
                    }
                }
                return true;
            }

            // Ctrl+A while browsing a panel with rows replaces the selection with rows 1 to Count;
            // Clear comes first so earlier ranges are dropped rather than kept beside the new row
            // range.
            if ((keyData & Keys.Control) == Keys.Control && (int)msg.WParam == (int)Keys.A && !this.Panel.ControlPanelController.IsEdit && this.Panel.ControlPanelController.Count > 0)
            {
                Selections.Clear();
                Selections.SelectRange(GridRangeInfo.Rows(1, Panel.ControlPanelController.Count), true);
                return true;
            }

            // Ctrl+E under the same conditions (browsing, at least one row) is swallowed with no
            // action; otherwise it goes on down the chain.
            if ((keyData & Keys.Control) == Keys.Control && (int)msg.WParam == (int)Keys.E && !this.Panel.ControlPanelController.IsEdit && this.Panel.ControlPanelController.Count > 0)
            {
                return true;
            }

            // Ctrl+M puts TextShow on the clipboard, or empties the clipboard when TextShow is
            // null or empty, since Clipboard.SetText rejects null and empty text.
            if ((keyData & Keys.Control) == Keys.Control && (int)msg.WParam == (int)Keys.M)
            {
                if (string.IsNullOrEmpty(TextShow))
                    Clipboard.Clear();
                else
                    Clipboard.SetText(TextShow);
                return true;
            }

            // Ctrl+C without Alt copies the current cell; Alt is ruled out by searching the key
            // data's text form, which for a combined Keys value lists each flag by name. Only a
            // cell whose editor is a TextBoxBase is copied; for any other cell the key is
            // swallowed and the clipboard keeps its content.
            if ((keyData & Keys.Control) == Keys.Control && !keyData.ToString().Contains("Alt") && (int)msg.WParam == (int)Keys.C)
            {
                if (this.CurrentCell.Renderer != null && this.CurrentCell.Renderer.Control != null && this.CurrentCell.Renderer.Control is TextBoxBase)
                {
                    // The clipboard is emptied before anything else, so when CanCopy is false or
                    // the panel's text for the cell is empty, the clipboard ends up empty rather
                    // than holding an older copy.
                    Clipboard.Clear();
                    if (this.CurrentCell.Renderer.CanCopy())
                    {
                        string coyText = Panel.GetCellText(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                        if (string.IsNullOrEmpty(coyText))
                        {
                            Clipboard.Clear();
                            return true;
                        }
                        else
                        {
                            // While browsing, a non-editable cell backed by an IMyDictionary
                            // copies the dictionary's translation of the stored value instead of
                            // the value itself. The dictionary's Rowindex is pointed at the
                            // current row for the GetValue call and set back to 0 afterwards; an
                            // empty translation leaves the clipboard empty.
                            if (!Panel.ControlPanelController.IsEdit &&
                                base[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].DropDownStyle != GridDropDownStyle.Editable &&
                                base[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].DataSource is IMyDictionary)
                            {
                                string newValue;
                                IMyDictionary myDict = base[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].DataSource as IMyDictionary;
                                myDict.Rowindex = this.CurrentCell.RowIndex;
                                myDict.GetValue(coyText, out newValue);
                                coyText = newValue;
                                Clipboard.Clear();
                                if (!string.IsNullOrEmpty(coyText))
                                    Clipboard.SetText(coyText);
                                myDict.Rowindex = 0;
                                return true;
                            }
                        }
                        // Every other case, edit mode included, falls back to the renderer's own
                        // Copy.
                        this.CurrentCell.Renderer.Copy();
                    }
                }
                return true;
            }

            // Ctrl+S while browsing sums the columns of the selected rows through
            // ControlPanelHelper, but only when the current cell's editor is a TextBoxBase; in
            // every case the key is swallowed.
            if (keyData == (Keys.Control | Keys.S))
            {
                if (this.CurrentCell.Renderer != null && this.CurrentCell.Renderer.Control != null && this.CurrentCell.Renderer.Control is TextBoxBase)
                    if (!Panel.ControlPanelController.IsEdit)
                        ControlPanelHelper.SumColumnsSelectedRows(this.Panel);
                return true;
            }

            // Ctrl+V in edit mode pastes into a text cell after reshaping the clipboard text to
            // fit the column. Here the grid column maps to a bound column by subtracting 1, so
            // grid column 1 is bound column 0.
            if (Panel.ControlPanelController.IsEdit && (keyData & Keys.Control) == Keys.Control && (int)msg.WParam == (int)Keys.V)
            {
                if (this.CurrentCell.Renderer != null && this.CurrentCell.Renderer.Control != null && this.CurrentCell.Renderer.Control is TextBoxBase)
                {
                    int colIndex = this.CurrentCell.ColIndex;
                    string filedName = GridBoundColumns[colIndex - 1].MappingName;
                    string className = Panel.PanelParams.Columns[filedName].ClassName;
                    string singleLineValue = ClipboardText();
                    // Each "\t\r" pair becomes one space first, leaving the "\n" after it in
                    // place; every remaining tab then becomes a space, so tabbed columns join into
                    // a single line. Example: "a\tb\t\r\nc" turns into "a\tb \nc" and then into "a
                    // b \nc".
                    singleLineValue = singleLineValue.Replace("\t\r", " ");
                    if (singleLineValue.Contains("\t"))
                        singleLineValue = singleLineValue.Replace('\t', ' ');

                    // When the whole text is longer than the column precision Prec, and Prec is
                    // not -1, each line is cut to Prec characters and the lines are re-joined with
                    // "\n". Example with Prec 5: "abcdefg\nxy" (10 characters) becomes
                    // "abcde\nxy\n", and the trimming below gives "abcde\nxy". A "\r" left at a
                    // line's end counts toward that line's length.
                    short presize = Panel.PanelParams.Columns[filedName].Prec;
                    if (singleLineValue.Length > presize && presize != -1)
                    {
                        string returnValue = "";
                        for (int i = 0; i < singleLineValue.Split('\n').Length; i++)
                        {
                            string row = singleLineValue.Split('\n')[i];
                            if (row.Length > presize)
                                row = row.Substring(0, presize);
                            returnValue += row + "\n";
                        }
                        singleLineValue = returnValue;
                    }
                    // One trailing line break is removed: two characters when the text ends with
                    // "\r\n", one for a bare "\n". This also drops the "\n" the loop above appends
                    // after the last line.
                    if (singleLineValue.EndsWith("\n"))
                        singleLineValue = singleLineValue.Substring(0, singleLineValue.Length - (singleLineValue.EndsWith("\r\n") ? 2 : 1));

                    // The reshaped text is written back to the clipboard, so after the paste the
                    // user's clipboard holds the trimmed text; an empty result leaves the
                    // clipboard unchanged.
                    if (!string.IsNullOrEmpty(singleLineValue))
                        Clipboard.SetText(singleLineValue);

                    // After Paste, when the editor's text differs from the clipboard and the
                    // clipboard holds a line break, the whole clipboard text is also stored
                    // straight into the record through SetCellValue. The record therefore gets the
                    // full multi-line value even when the editor's text differs. An empty
                    // clipboard skips the paste and lets the key fall through to later cases.
                    if (this.CurrentCell.Renderer.CanPaste())
                    {
                        string oldClip = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(oldClip))
                        {
                            this.CurrentCell.Renderer.Paste();
                            if (this.CurrentCell.Renderer.ControlText != oldClip && oldClip.Contains("\n"))
                                Panel.ControlPanelController.SetCellValue(filedName, oldClip);
                            return true;
                        }
                    }
                    else if (Panel.Name == "PRR01OFERT")
                    {
                        // On PRR01OFERT the same paste route is taken even when the renderer
                        // reports that it cannot paste.
                        string otherFromCliosbboard = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(otherFromCliosbboard))
                        {
                            this.CurrentCell.Renderer.Paste();
                            if (this.CurrentCell.Renderer.ControlText != otherFromCliosbboard && otherFromCliosbboard.Contains("\n"))
                                Panel.ControlPanelController.SetCellValue(filedName, otherFromCliosbboard);
                            return true;
                        }
                    }

                }
            }



            if ((keyData & Keys.Control) == Keys.Control && (int)msg.WParam == (int)Keys.W)
            {
                // Ctrl+W minimizes and then maximizes the panel's form, whatever the edit state,
                // so the form always ends up maximized.
                Panel.MyForm.WindowState = FormWindowState.Minimized;     // minimize
                Panel.MyForm.WindowState =
                       FormWindowState.Maximized;   // maximize
                return true;
            }

            if (keyData == Keys.F2)
            {
                // F2 does nothing on GKONTO. While browsing, it starts an edit with invokingEdit
                // set only for the duration of BeginEdit, then calls RunAlgorCv with 1 and the
                // current field, unless that cell has a recorded error. In edit mode on a text
                // editor, F2 drops any selection and puts the caret after the last character.
                if (Panel.Name == "GKONTO")
                    return true;
                if (!this.Panel.ControlPanelController.IsEdit)
                {
                    invokingEdit = true;
                    Panel.ControlPanelController.BeginEdit();
                    invokingEdit = false;
                    int colIndex = this.CurrentCell.ColIndex;
                    int rowIndex = this.CurrentCell.RowIndex;
                    // CellErrors is keyed by "row,col" text, so row 3 column 2 is looked up as
                    // "3,2". The field is taken from bound column colIndex - 1, so colIndex must
                    // be positive and at least one bound column must exist.
                    if (!CellErrors.ContainsKey(rowIndex.ToString() + "," + colIndex.ToString()) && colIndex > 0 && GridBoundColumns.Count > 0)
                    {
                        string filedName = GridBoundColumns[colIndex - 1].MappingName;
                        Panel.ControlPanelController.RunAlgorCv(1, filedName);
                    }
                }
                else if (this.CurrentCell.Renderer != null && this.CurrentCell.Renderer.Control != null && this.CurrentCell.Renderer.Control is TextBoxBase)
                {

                    (this.CurrentCell.Renderer.Control as TextBoxBase).SelectionLength = 0;
                    (this.CurrentCell.Renderer.Control as TextBoxBase).SelectionStart = this.CurrentCell.Renderer.Control.Text.Length;
                }
                return true;
            }

            // F3 is ignored in edit mode. While browsing, a dekret grid with rows shows
            // KosztyChecker; on other grids the action depends on the panel name.
            if (keyData == Keys.F3)
            {
                if (Panel.ControlPanelController.IsEdit)
                    return true;
                if (isDekret && !Panel.ControlPanelController.IsEdit && this.Panel.ControlPanelController.Count > 0)
                {
                    KosztyChecker checker = new KosztyChecker(this);
                    checker.ShowDialog();
                    return true;
                }

                if (!Panel.ControlPanelController.IsEdit)
                {
                    // On KR04RAP and KR05RAP the KsRapObroty dialog opens, and because no return
                    // follows, control continues after the dialog closes through the checks below,
                    // ending with PrzepiszKropki.
                    if (Panel.Name == "KR04RAP" || Panel.Name == "KR05RAP")
                    {
                        KsRapObroty sr = new KsRapObroty(this);
                        sr.ShowDialog();
                    }
                }
                // typpoz picks the KsVelsavikStat variant by panel: KR01 gives 1, KR02 gives 4 and
                // KR03 gives 5; any other panel leaves 0 and skips that dialog.
                int typpoz = 0;

                if (Panel.Name == "KR01")
                    typpoz = 1;
                if (Panel.Name == "KR02")
                    typpoz = 4;
                if (Panel.Name == "KR03")
                    typpoz = 5;
                if (typpoz > 0 && !Panel.ControlPanelController.IsEdit)
                {

                    KsVelsavikStat sr = new KsVelsavikStat(typpoz, Panel);
                    sr.ShowDialog();
                    return true;
                }
                if (Panel.Name == "SR01POZ")
                {
                    PozFakStat pfStat = new PozFakStat(this);
                    pfStat.ShowDialog();
                    return true;
                }
                if (Panel.Name == "MR01SPEC")
                {
                    PozDokMagStat pfStat = new PozDokMagStat(this);
                    pfStat.ShowDialog();
                    return true;
                }

                // Panels without a dialog of their own run PrzepiszKropki. On GKONTO, F3 then also
                // confirms the account picker through the KontoBase three parents up, the same
                // OkClick that Enter calls.
                Panel.PrzepiszKropki();
                if (Panel.Name == "GKONTO")
                    (Panel.Parent.Parent.Parent as Eden.Src.Gui.Controls.Grid.KontoBase).OkClick();
                return true;
            }


            if (keyData == Keys.F4)
            {
                // F4 while browsing a dekret grid with rows opens KontoSaldoCounter on the trimmed
                // konto_wn and konto_ma values joined together; for example "201 " and "" give
                // "201".
                if (!Panel.ControlPanelController.IsEdit && isDekret && this.Panel.ControlPanelController.Count > 0)
                {
                    KontoSaldoCounter ksc = new KontoSaldoCounter(Panel.ControlPanelController.GetCellValue("konto_wn").ToString().Trim() + Panel.ControlPanelController.GetCellValue("konto_ma").ToString().Trim(), this);
                    ksc.ShowDialog();
                    return true;
                }

                // On the KR panels the account text joins konto_wn and konto_ma in the same way,
                // but skips null values and does not trim them; the ndowo, nr_dowodu and opis
                // values are passed trimmed to KontoSaldoCounterExt.
                bool porownaniekont = Panel.Name == "KR01" || Panel.Name == "KR02" || Panel.Name == "KR03" || Panel.Name == "KR04RAP" || Panel.Name == "KR05RAP";
                if (!Panel.ControlPanelController.IsEdit && porownaniekont && this.Panel.ControlPanelController.Count > 0)
                {
                    string konto = string.Empty;
                    object kontown = Panel.ControlPanelController.GetCellValue("konto_wn");
                    if (kontown != null)
                        konto += kontown.ToString();
                    object kontoma = Panel.ControlPanelController.GetCellValue("konto_ma");
                    if (kontoma != null)
                        konto += kontoma.ToString();
                    string ndowo = Panel.ControlPanelController.GetCellValue("ndowo").ToString().Trim();
                    string nrdowodu = Panel.ControlPanelController.GetCellValue("nr_dowodu").ToString().Trim();
                    string opis = Panel.ControlPanelController.GetCellValue("opis").ToString().Trim();

                    KontoSaldoCounterExt ksc = new KontoSaldoCounterExt(konto, ndowo, nrdowodu, opis, this);
                    ksc.ShowDialog();
                    return true;
                }

                // On MR01SPEC and SR01SPEC in edit mode, F4 in the cena0 column asks for a value,
                // prefilled with the current cena0, and stores that entry divided by ilosc,
                // rounded to 4 places. Example: an entry of 100 with ilosc 3 sets cena0 to
                // 33.3333. A zero or unparsable ilosc, a cancelled box or an unparsable entry
                // changes nothing.
                porownaniekont = Panel.Name == "MR01SPEC" || Panel.Name == "SR01SPEC";
                if (Panel.ControlPanelController.IsEdit && porownaniekont && Panel.ControlPanelController.Count > 0)
                {
                    if (this.CurrentCell.ColIndex > 0 && porownaniekont)
                    {
                        int colSpecDef = this.Binder.ColIndexToField(this.CurrentCell.ColIndex);
                        string name = GridBoundColumns[colSpecDef].MappingName;
                        if (name == "cena0")
                        {
                            string cena0v = "";
                            object cena0 = Panel.ControlPanelController.GetCellValue(name);
                            object ilosc = Panel.ControlPanelController.GetCellValue("ilosc");
                            if (cena0 != null)
                                cena0v = cena0.ToString();
                            if (ilosc != null)
                            {
                                decimal ilv;
                                if (decimal.TryParse(ilosc.ToString(), out ilv) && ilv != 0.00m)
                                {
                                    // The form's input box is created on first use and kept on the
                                    // form; a result equal to "Cancel" is treated as a cancelled
                                    // prompt.
                                    if (Panel.MyForm.MyIB == null)
                                        Panel.MyForm.MyIB = new MyInputBox(Panel.MyForm);
                                    cena0v = Panel.MyForm.MyIB.MyIB(Panel, "Currency", "Podaj wartość", cena0v, ".");
                                    if (cena0v != "Cancel")
                                    {
                                        decimal cena0vv;
                                        if (decimal.TryParse(cena0v, out cena0vv))
                                        {
                                            object cena0vnew = Math.Round(cena0vv / ilv, 4);
                                            Panel.ControlPanelController.SetCellValue(name, cena0vnew);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                // The rest of F4 applies only in edit mode, and browsing swallows the key. In edit
                // mode a button cell is clicked through MyPerformClick, and any other cell hands
                // F4 to the grid.
                if (!Panel.ControlPanelController.IsEdit)
                {
                    return true;
                }

                if (this.CurrentCell.Renderer is MyGridButtonCellRenderer)
                {
                    (this.CurrentCell.Renderer as MyGridButtonCellRenderer).MyPerformClick();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            if (keyData == Keys.F5)
            {
                // F5 moves to the panel's first editable field, with loosingFocus set only for the
                // duration of the GoToFirstEdit call.
                loosingFocus = true;
                Panel.GoToFirstEdit();
                loosingFocus = false;
                return true;
            }


            if (keyData == Keys.F6)
            {
                // F6 while browsing opens RozrachunkiStat in its true mode on FR01 and FR02 when
                // rows exist, and moves focus to another panel on any other panel; in edit mode
                // the key is swallowed.
                if (!Panel.ControlPanelController.IsEdit)
                {
                    if (Panel.Name == "FR01" || Panel.Name == "FR02")
                    {
                        if (Panel.ControlPanelController.Count > 0)
                        {
                            RozrachunkiStat rozrachunkiStat = new RozrachunkiStat(this, true);
                            rozrachunkiStat.ShowDialog();
                        }
                        return true;
                    }
                    else
                    {
                        Panel.ChangePanelFocus();
                    }
                }
                return true;
            }

            // Plus, from the main keyboard or the keypad, adds a new record while browsing. In
            // edit mode this case is skipped; only the keypad Add is picked up again below, where
            // it saves on the PRR spec panels.
            if ((keyData == Keys.Add || keyData == Keys.Oemplus) && !Panel.ControlPanelController.IsEdit)
            {
                Panel.AddNew();
                return true;
            }

            if (keyData == Keys.F8)
            {
                // F8 calls the controller's Delete in either mode; F10 below calls CancelEdit the
                // same way.
                Panel.ControlPanelController.Delete();
                return true;
            }

            if (keyData == Keys.F9)
            {
                // On a dekret grid F9 queues an S keystroke through SendKeys; it comes back into
                // this method as the letter S, which while browsing can trigger a tool strip item
                // whose text contains "&S". Elsewhere F9 sets the selection focus in the dock
                // panel, when there is one.
                if (isDekret)
                {
                    SendKeys.Send("{S}");
                }
                else
                {
                    if (Panel.MyDockPanel != null)
                        Panel.MyDockPanel.SetSelectionFocus();
                }
                return true;
            }

            if (keyData == Keys.F10)
            {

                Panel.ControlPanelController.CancelEdit();
                return true;
            }

            if (keyData == Keys.F11)
            {
                // F11 on FR01 and FR02 while browsing opens RozrachunkiStat in its false mode; in
                // every other case the controller fills the field through CopyPreviousValue.
                if (!Panel.ControlPanelController.IsEdit)
                {
                    if (Panel.Name == "FR01" || Panel.Name == "FR02")
                    {
                        RozrachunkiStat rozrachunkiStat = new RozrachunkiStat(this, false);
                        rozrachunkiStat.ShowDialog();
                        return true;
                    }
                }
                Panel.ControlPanelController.CopyPreviousValue(this);
                return true;
            }

            if (keyData == Keys.F12)
            {
                // F12 saves after setting the algorithm variable keySave to "F12"; Enter and the
                // keypad plus set it to "Enter" and "OEMPlus" before their saves, so every save
                // records the name of the key that started it.
                Panel.ControlPanelController.Algor.DodajZmienna("keySave", "F12");
                Panel.ControlPanelController.Save(this);
                return true;
            }

            if (keyData == Keys.Add && Panel.ControlPanelController.IsEdit)
            {
                if (Panel.Name == "PRR01SPEC" || Panel.Name == "PRR02SPEC")
                {
                    Panel.ControlPanelController.Algor.DodajZmienna("keySave", "OEMPlus");
                    Panel.ControlPanelController.Save(this);
                    return true;
                }
            }

            // Home and End jump to row 1 and to the last row while browsing. Neither case returns:
            // the key continues through the later checks and is swallowed at the end of the chain
            // in browse mode, or passed to the grid in edit mode.
            if (keyData == Keys.Home)
            {
                if (!Panel.ControlPanelController.IsEdit)
                    this.CurrentCell.MoveTo(GridRangeInfo.Row(1));
            }

            if (keyData == Keys.End)
                if (!Panel.ControlPanelController.IsEdit)
                    this.CurrentCell.MoveTo(GridRangeInfo.Row(Panel.ControlPanelController.Count));

            // Up, PageDown (Next) and PageUp (Prior) are swallowed in edit mode, so the current
            // row stays put, and go to the grid while browsing.
            if (keyData == Keys.Up)
            {
                if (Panel.ControlPanelController.IsEdit)
                    return true;
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            // Down in edit mode opens the drop-down popup of the listed renderer types and is
            // swallowed for every cell; while browsing it goes to the grid as usual.
            if (keyData == Keys.Down)
            {
                if (Panel.ControlPanelController.IsEdit)
                {
                    if (this.CurrentCell.Renderer is MyGridComboBoxCellRenderer ||
                        this.CurrentCell.Renderer is MyGridDateTimePickeCellRenderer ||
                        this.CurrentCell.Renderer is MyGridKontrPersoCellRenderer ||
                        this.CurrentCell.Renderer is MyGridDeklaracjeCellRenderer ||
                        this.CurrentCell.Renderer is MyGridKropkiCellRenderer)
                    {
                        this.CurrentCell.Renderer.DropDownContainer.ShowPopup(Point.Empty);
                    }
                    return true;
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            // Left and Right go straight to the grid in both modes.
            if (keyData == Keys.Left)
                return base.ProcessCmdKey(ref msg, keyData);

            if (keyData == Keys.Right)
                return base.ProcessCmdKey(ref msg, keyData);

            if (keyData == Keys.Next)
                if (Panel.ControlPanelController.IsEdit)
                    return true;
                else
                    return base.ProcessCmdKey(ref msg, keyData);

            if (keyData == Keys.Prior)
                if (Panel.ControlPanelController.IsEdit)
                    return true;
                else
                    return base.ProcessCmdKey(ref msg, keyData);

            // The first Escape case handles panels that can be closed. While browsing, a panel
            // whose EscPanel is false, or whose first spec child has EscPanel false, swallows
            // Escape. When the upper-cased connection string contains PORT=25432, the user is also
            // asked to confirm, and answering No keeps the tab open.
            if (keyData == Keys.Escape)
            {
                if (!Panel.ControlPanelController.IsEdit)
                {
                    if (!Panel.EscPanel)
                        return true;
                    if (Panel.SpecChildPanel != null && Panel.SpecChildPanel.Count > 0 && !Panel.SpecChildPanel[0].EscPanel)
                        return true;
                    if (DbFactory.CurrConn.ConnectionString.ToUpper().Contains("PORT=25432") &&
                        Messages.ShowMessage("Czy chcesz zamknąć zakładke ?", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.No)
                        return true;
                }

                // A panel hosted in a CustomPanel uses Escape to cancel an edit in progress, or
                // otherwise to close that CustomPanel.
                if (Panel.Parent is CustomPanel)
                {
                    if (Panel.ControlPanelController.IsEdit)
                    {
                        Panel.ControlPanelController.CancelEdit();
                        return true;
                    }
                    (Panel.Parent as CustomPanel).Close();
                    return true;
                }

                // While browsing outside an edit form, a panel in a movable control runs algorithm
                // 2 with "result" preset to true, and a false result stops the close. Otherwise
                // the panel leaves its form's ListControlPanel and its control closes. Except on
                // the three selection panels, the master's row and this panel are then unlocked,
                // and focus returns to the master grid.
                if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditForm(Panel))
                {
                    if (Panel.MyControl != null && Panel.MyControl.MoveControl)
                    {
                        Panel.ControlPanelController.Algor.DodajZmienna("result", true);
                        Panel.ControlPanelController.RunAlgorAv(2);
                        if (!Panel.ControlPanelController.Algor.Result)
                            return true;
                        if (Panel.MyForm.ListControlPanel.Contains(Panel))
                            Panel.MyForm.ListControlPanel.Remove(Panel);
                        Panel.MyControl.CloseControl();
                        if (Panel.Name != "SELEKCJAKONTR" && Panel.Name != "SELEKCJAPRAC" && Panel.Name != "SELEKCJAZLEC")
                        {
                            Panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                            Panel.ControlPanelController.ControlPanelLockController.UnLockPanel();
                            Panel.SpecMasterPanel.SetGridFocus(false);
                        }
                        return true;
                    }

                    // A panel whose fixed control sits in a SplitterPanel closes an ancestor
                    // instead. When the master is fixed in a splitter as well, the master's master
                    // gets the veto and the list removal. If that ancestor's control is movable it
                    // is also closed, with the unlocks one level higher. Escape ends there
                    // whenever that control exists, movable or not.
                    if (Panel.MyControl != null && !Panel.MyControl.MoveControl && Panel.MyControl.Parent is SplitterPanel)
                    {
                        if (Panel.SpecMasterPanel != null && Panel.SpecMasterPanel.MyControl != null && !Panel.SpecMasterPanel.MyControl.MoveControl &&
                            Panel.SpecMasterPanel.MyControl.Parent is SplitterPanel)
                        {
                            Panel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.Algor.DodajZmienna("result", true);
                            Panel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.RunAlgorAv(2);
                            if (!Panel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.Algor.Result)
                                return true;
                            if (Panel.SpecMasterPanel.SpecMasterPanel.MyForm.ListControlPanel.Contains(Panel.SpecMasterPanel.SpecMasterPanel))
                                Panel.SpecMasterPanel.SpecMasterPanel.MyForm.ListControlPanel.Remove(Panel.SpecMasterPanel.SpecMasterPanel);
                            if (Panel.SpecMasterPanel.SpecMasterPanel.MyControl != null)
                            {
                                if (Panel.SpecMasterPanel.SpecMasterPanel.MyControl.MoveControl)
                                {
                                    Panel.SpecMasterPanel.SpecMasterPanel.MyControl.CloseControl();
                                    Panel.SpecMasterPanel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                                    Panel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnLockPanel();
                                    Panel.SpecMasterPanel.SpecMasterPanel.SpecMasterPanel.SetGridFocus(false);
                                }
                                return true;
                            }
                        }

                        // The master's algorithm 2 runs and its result is read from the master's
                        // Algor, where "result" was preset to true.
                        Panel.SpecMasterPanel.ControlPanelController.Algor.DodajZmienna("result", true);
                        Panel.SpecMasterPanel.ControlPanelController.RunAlgorAv(2);
                        if (!Panel.SpecMasterPanel.ControlPanelController.Algor.Result)
                            return true;
                        if (Panel.SpecMasterPanel.MyForm.ListControlPanel.Contains(Panel.SpecMasterPanel))
                            Panel.SpecMasterPanel.MyForm.ListControlPanel.Remove(Panel.SpecMasterPanel);
                        // When the master has a control, Escape ends here, and the close and
                        // unlocks happen only if that control is movable; a master without a
                        // control falls through to the second Escape case.
                        if (Panel.SpecMasterPanel.MyControl != null)
                        {
                            if (Panel.SpecMasterPanel.MyControl.MoveControl)
                            {
                                Panel.SpecMasterPanel.MyControl.CloseControl();
                                Panel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                                Panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnLockPanel();
                                Panel.SpecMasterPanel.SpecMasterPanel.SetGridFocus(false);
                            }
                            return true;
                        }
                    }
                }
            }

            // The second Escape case is reached when the first did not return, either in edit mode
            // or for panels the first case left alone. It repeats the EscPanel checks and then
            // either cancels an edit or closes the panel's tab.
            if (keyData == Keys.Escape)
            {
                if (!Panel.ControlPanelController.IsEdit)
                {
                    if (!Panel.EscPanel)
                        return true;
                    if (Panel.SpecChildPanel != null && Panel.SpecChildPanel.Count > 0 && !Panel.SpecChildPanel[0].EscPanel)
                        return true;
                }

                // In edit mode Escape always ends in this block: any cell other than an account
                // cell cancels the edit at once.
                if (Panel.ControlPanelController.IsEdit)
                {
                    // In an account cell with its list open, Escape closes the list, so
                    // the edit is not cancelled.
                    if (this.CurrentCell.Renderer is KontoCellRenderer)
                    {
                        if (!(this.CurrentCell.Renderer as KontoCellRenderer).DropDownContainer.Visible)
                        {
                            Panel.ControlPanelController.CancelEdit();
                            return true;
                        }
                        else
                        {
                            this.CurrentCell.CloseDropDown(Syncfusion.Windows.Forms.PopupCloseType.Canceled);
                            return true;
                        }
                    }
                    else
                    {
                        Panel.ControlPanelController.CancelEdit();
                        return true;
                    }
                }

                // For a panel with a MyControl, locks are released before the tab closes; in an
                // edit form only the master's row is unlocked, and the tab is closed further
                // below.
                if (Panel.MyControl != null)
                {
                    // The master's row is unlocked only once algorithm 2 has allowed the close,
                    // so a veto keeps that row locked.
                    if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditForm(Panel))
                    {
                        Panel.ControlPanelController.Algor.DodajZmienna("result", true);
                        Panel.ControlPanelController.RunAlgorAv(2);
                        if (!Panel.ControlPanelController.Algor.Result)
                            return true;
                        Panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                        // On a MyTabPageAdv, every tab page whose first control is a MyControl
                        // with a panel has that panel unlocked; the topmost enclosing MyControl is
                        // then closed if it is movable, after its master's row is unlocked.
                        if (Panel.MyControl.Parent is MyTabPageAdv)
                        {
                            foreach (TabPageAdv tpa in (Panel.MyControl.Parent.Parent as MyTabControlAdv).TabPages)
                                if ((tpa.Controls[0] is MyControl) && (tpa.Controls[0] as MyControl).Panel != null)
                                    (tpa.Controls[0] as MyControl).Panel.ControlPanelController.ControlPanelLockController.UnLockPanel();
                            // When DalvofenBuilder.FindTopControl returns a MyControl, Escape ends
                            // here whether or not that control was movable; otherwise the
                            // panel-name checks below still run.
                            Control topTabControl = DalvofenBuilder.FindTopControl(Panel.MyControl.Parent, typeof(MyControl));
                            if (topTabControl != null && (topTabControl is MyControl))
                            {
                                if ((topTabControl as MyControl).MoveControl && (topTabControl as MyControl).Panel!=null)
                                ((topTabControl as MyControl).Panel.SpecMasterPanel).ControlPanelController.ControlPanelLockController.UnlockRow();
                                if ((topTabControl as MyControl).MoveControl )
                                    (topTabControl as MyControl).CloseControl();
                                return true;
                            }
                        }
                    }
                    else
                        Panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();

                }

                // Escape that is still unhandled cancels the account picker on GKONTO, is
                // swallowed on SELEKCJAKONTR, and otherwise closes the form's tab through
                // CloseTab.
                if (Panel.Name == "GKONTO")
                {
                    (Panel.Parent.Parent.Parent as Eden.Src.Gui.Controls.Grid.KontoBase).CancelClick();
                    return true;
                }

                if (Panel.Name == "SELEKCJAKONTR")
                    return true;
                EdenControlsEventMethods.CloseTab(Panel.MyForm, string.Empty);
                return true;
            }

            if (keyData == Keys.Return)
            {
                // Enter confirms the account picker on GKONTO, adds a first record to an empty
                // panel while browsing, and is swallowed when a panel in edit mode has no rows.
                if (Panel.Name == "GKONTO")
                {
                    (Panel.Parent.Parent.Parent as Eden.Src.Gui.Controls.Grid.KontoBase).OkClick();
                    return true;
                }

                if (Panel.ControlPanelController.Count == 0 && !this.Panel.ControlPanelController.IsEdit)
                {
                    Panel.AddNew();
                    return true;
                }

                if (Panel.ControlPanelController.Count < 1) return true;

                // On the last bound column, where the grid column index equals the bound column
                // count because grid columns start at 1, Enter saves the edit with keySave
                // "Enter", or adds a new record while browsing.
                if (this.CurrentCell.ColIndex == this.GridBoundColumns.Count)
                {
                    if (Panel.ControlPanelController.IsEdit)
                    {
                        Panel.ControlPanelController.Algor.DodajZmienna("keySave", "Enter");

                        Panel.ControlPanelController.Save(this);
                    }
                    else
                        Panel.AddNew();
                    return true;
                }
                bool lastvisible = true;
                // A column index of -1 is swallowed without any action.
                if (this.CurrentCell.ColIndex == -1)
                    return true;
                // Read as a bound column index, ColIndex is the column right after the current
                // one, so the loop starts there and looks for a later column that is enabled and
                // not hidden; HideCols is indexed by grid column, hence i + 1. Example with 5
                // bound columns and the cursor on grid column 3: bound columns 3 and 4 (grid
                // columns 4 and 5) are checked.
                for (int i = this.CurrentCell.ColIndex; i < GridBoundColumns.Count; i++)
                    if (GridBoundColumns[i].StyleInfo.Enabled && !Model.HideCols[i + 1])
                    {
                        lastvisible = false;
                        break;
                    }

                // When no such column remains, Enter acts as it does on the last column: it saves
                // in edit mode and adds a record while browsing.
                if (lastvisible)
                {
                    if (Panel.ControlPanelController.IsEdit)
                    {
                        Panel.ControlPanelController.Algor.DodajZmienna("keySave", "Enter");
                        Panel.ControlPanelController.Save(this);
                    }
                    else
                        Panel.AddNew();
                    return true;
                }

                // Otherwise the message's key code is rewritten to Tab before it goes to the grid,
                // so Enter moves on to the next cell; keyData itself still says Return.
                msg.WParam = (IntPtr)(int)Keys.Tab;
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // In edit mode on a memo cell, a key whose data carries all of Return's bits first
            // drops a select-all: when the whole text is selected, the selection collapses to a
            // caret at the end before the grid handles the key. Plain Return is consumed above, so
            // this path sees combinations such as Shift+Return.
            if ((keyData & Keys.Return) == Keys.Return && (keyData & Keys.Return) == Keys.Return &&
                Panel.ControlPanelController.IsEdit && this.CurrentCell.Renderer is MyGridMemoCellRenderer)
            {
                TextBoxBase textBoxBase = this.CurrentCell.Renderer.Control as TextBoxBase;
                if (textBoxBase.SelectionLength == textBoxBase.Text.Length)
                {
                    textBoxBase.SelectionLength = 0;
                    textBoxBase.SelectionStart = textBoxBase.Text.Length;
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }

            // With Alt, the Z key types ż, or Ż when Shift is also held, into a cell whose
            // renderer implements IMyGridRenderer; Alt+X types ź or Ź the same way. The key is
            // swallowed whenever Alt is present, even without such a renderer. The Z test masks
            // keyData with Z's bits, while the X test compares the key code alone.
            if ((keyData & Keys.Z) == Keys.Z)
            {
                string kDtStrin = keyData.ToString();
                if (kDtStrin.Contains("Alt"))
                {
                    if (kDtStrin.Contains("Shift") && (this.CurrentCell.Renderer is IMyGridRenderer))
                        (this.CurrentCell.Renderer as IMyGridRenderer).SendText("Ż");
                    else if (this.CurrentCell.Renderer is IMyGridRenderer)
                        (this.CurrentCell.Renderer as IMyGridRenderer).SendText("ż");
                    return true;
                }
            }

            if ((keyData & Keys.KeyCode) == Keys.X)
            {
                string kDtStrin = keyData.ToString();
                if (kDtStrin.Contains("Alt"))
                {
                    if (kDtStrin.Contains("Shift") && (this.CurrentCell.Renderer is IMyGridRenderer))
                        (this.CurrentCell.Renderer as IMyGridRenderer).SendText("Ź");
                    else if (this.CurrentCell.Renderer is IMyGridRenderer)
                        (this.CurrentCell.Renderer as IMyGridRenderer).SendText("ź");
                    return true;
                }
            }

            // Ctrl+F6 copies the current record through CopyRecord for admin users; for any other
            // user it continues down the chain.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.F6) == Keys.F6 && UserDataProvider.IsAdmin)
            {
                Panel.ControlPanelController.CopyRecord();
                return true;
            }

            // Casting keyData to char keeps only its low 16 bits, which drops the modifier flags;
            // the codes of A to Z equal 'A' to 'Z', so B and Ctrl+B both become 'B' here. While
            // browsing, that letter is looked up as a mnemonic, "&" plus the letter, in the
            // upper-cased text of the panel's tool strip items.
            char c = (char)keyData;
            if (!this.Panel.ControlPanelController.IsEdit && char.IsLetter(c))
            {
                string litera = c.ToString().ToUpper();
                if (this.Panel.ToolStrips != null)
                    foreach (MyToolStrip ctmts in this.Panel.ToolStrips)
                    {
                        foreach (ToolStripItem tsi in ctmts.Items)
                        {
                            if (tsi is MyToolButton || tsi is MyToolStripDropButton || tsi is MyMenuItem || tsi is MyToolStripDropButton)
                            {
                                if (tsi.Text != null && tsi.Text.ToUpper().Contains("&" + litera))
                                {
                                    try
                                    {
                                        // A drop button opens its drop-down and selects the first
                                        // entry instead of being clicked, and any other item is
                                        // clicked. An exception from the action is shown, and the
                                        // key is swallowed either way once an item has matched.
                                        if (tsi is MyToolStripDropButton)
                                        {
                                            (tsi as MyToolStripDropButton).DropDown.Show();
                                            if ((tsi as MyToolStripDropButton).DropDownItems.Count > 0)
                                                (tsi as MyToolStripDropButton).DropDownItems[0].Select();
                                        }
                                        else
                                        {
                                            tsi.PerformClick();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Messages.ShowError("Błąd", ex, true);
                                    }
                                    return true;
                                }
                            }
                        }

                    }
                // SR02POZ also searches its master panel's tool strips once its own tool strips
                // have no match.
                if (this.Panel.Name == "SR02POZ" && Panel.SpecMasterPanel != null && Panel.SpecMasterPanel.ToolStrips != null)
                    foreach (MyToolStrip ctmts in Panel.SpecMasterPanel.ToolStrips)
                    {
                        foreach (ToolStripItem tsi in ctmts.Items)
                        {
                            if (tsi is MyToolButton || tsi is MyToolStripDropButton || tsi is MyMenuItem || tsi is MyToolStripDropButton)
                            {
                                if (tsi.Text != null && tsi.Text.ToUpper().Contains("&" + litera))
                                {
                                    try
                                    {
                                        if (tsi is MyToolStripDropButton)
                                        {
                                            (tsi as MyToolStripDropButton).DropDown.Show();
                                            if ((tsi as MyToolStripDropButton).DropDownItems.Count > 0)
                                                (tsi as MyToolStripDropButton).DropDownItems[0].Select();
                                        }
                                        else
                                        {
                                            tsi.PerformClick();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Messages.ShowError("Błąd", ex, true);
                                    }
                                    return true;
                                }
                            }
                        }

                    }
            }

            // While browsing, Ctrl with a top-row digit switches to that tab: WParam 48 is '0', so
            // Ctrl+3 gives 51 - 48 = 3 and calls SetCurrentTab(3). Ctrl+Tab moves to the next tab
            // and Ctrl+Shift+Tab to the previous one.
            if (!this.Panel.ControlPanelController.IsEdit)
                if ((keyData & Keys.Control) == Keys.Control)
                {
                    int keyNumb = (int)msg.WParam - 48;
                    if (keyNumb >= 0 && keyNumb <= 9)
                    {
                        Panel.SetCurrentTab(keyNumb);
                        return true;
                    }

                    if ((int)msg.WParam == (int)Keys.Tab)
                    {
                        if ((keyData & Keys.Shift) == Keys.Shift)
                            Panel.SetCurrentTab(false);
                        else
                            Panel.SetCurrentTab(true);
                        return true;
                    }
                }

            if (keyData == (Keys.Control | Keys.L))
            {
                // Ctrl+L runs algorithm 18 in either mode.
                Panel.ControlPanelController.RunAlgorAv(18);
                return true;
            }

            // Ctrl+F5 sets up permissions for admin users. On AE09, with a text cell in column 1,
            // it toggles the chosen permission group: the group already chosen clears the choice,
            // and any other non-empty name becomes the group, with the row's id as GrupaUprawId.
            // Other panels register the panel's name and text through UprawnieniaAdd. The key is
            // not consumed here and continues down the chain.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.F5) == Keys.F5 && UserDataProvider.IsAdmin)
            {
                if (Panel.Name == "AE09")
                {
                    if (this.CurrentCell.Renderer is MyGridTextBoxCellRenderer && this.CurrentCell.Renderer.ColIndex == 1)
                    {
                        string grup = this.CurrentCell.Renderer.ControlText;
                        if (!string.IsNullOrEmpty(grup))
                        {
                            if (PermissionsHelper.GrupaUpraw == grup)
                            {
                                PermissionsHelper.GrupaUpraw = null;
                                PermissionsHelper.GrupaUprawId = 0;
                                Dialogs.Messages.ShowMessage("Żadna grupa nie jest wybrana.", "Komunikat", MessageBoxButtons.OK);
                            }
                            else
                            {
                                Dialogs.Messages.ShowMessage("Wybrana grupa : " + grup, "Komunikat", MessageBoxButtons.OK);
                                PermissionsHelper.GrupaUpraw = grup;
                                // The id cell is unboxed as long, so it has to hold a boxed long
                                // for the cast to succeed.
                                PermissionsHelper.GrupaUprawId = (long)Panel.ControlPanelController.GetCellValue("id");
                            }
                        }
                    }

                }
                else
                {
                    PermissionsHelper.UprawnieniaAdd(Panel.Name, Panel.PanelParams.Tekst);
                }
            }

            // The tilde key opens the current cell's value in an input box of kind MultiBoxX. This
            // applies to text-box and memo columns, and to editable Kropki columns, whose data
            // type is unset or contains character or text.
            if (keyData == Keys.Oemtilde)
            {
                int colIndex = this.CurrentCell.ColIndex;
                if (Panel.ControlPanelController.Count > 0 && colIndex > 0 && colIndex <= GridBoundColumns.Count)
                {
                    string name = GridBoundColumns[colIndex - 1].MappingName;
                    if (Panel.PanelParams.Columns[name].ClassName.Contains("TextBox") ||
                        (Panel.PanelParams.Columns[name].ClassName == "Kropki" && Panel.PanelParams.Columns[name].CbEditable)
                        || Panel.PanelParams.Columns[name].ClassName.Contains("Memo"))
                        if (Panel.PanelParams.Columns[name].DataType == null || Panel.PanelParams.Columns[name].DataType.Contains("character") ||
                            Panel.PanelParams.Columns[name].DataType.Contains("text"))
                        {
                            // A temporary MyForm hosts the input box and is closed after use. The
                            // box is read-only while browsing or when the column is disabled or
                            // read-only, and read-only mode is switched off again before the form
                            // closes.
                            MyForm frm2 = new MyForm("0", null, "xx");
                            if (frm2.MyIB == null) frm2.MyIB = new MyInputBox(frm2);
                            bool readOnlyIb = !Panel.ControlPanelController.IsEdit || !Panel.PanelParams.Columns[name].Enabled || Panel.PanelParams.Columns[name].ReadOnly;
                            frm2.MyIB.ReadonlyIB(readOnlyIb);
                            string ib = frm2.MyIB.MyIB(Panel.MyForm, "MultiBoxX", "", Panel.ControlPanelController.GetCellValue(name).ToString(), Panel.PanelParams.Columns[name].Tekst);
                            frm2.MyIB.ReadonlyIB(false);

                            // An accepted entry is cut to the column precision when Prec is
                            // positive: with Prec 10, a 14-character entry keeps its first 10
                            // characters. A cancelled or read-only box leaves the cell as it was.
                            if (ib != "Cancel" && !readOnlyIb)
                            {
                                if (ib.Length > Panel.PanelParams.Columns[name].Prec && Panel.PanelParams.Columns[name].Prec > 0)
                                    ib = ib.Substring(0, (int)Panel.PanelParams.Columns[name].Prec);
                                Panel.ControlPanelController.SetCellValue(name, ib);
                            }
                            frm2.Close();
                            return true;
                        }
                }
            }

            // While browsing, the key with code 106 flips a boolean column of the current row
            // directly in the database; it is compared on the low 16 bits, so modifiers are
            // ignored. The new value is the negation of the current one, or true when the cell
            // does not hold a bool, such as a null or DBNull value. Each statement binds the row's
            // id and the new value, and GridRefresh is then called with the panel name and that
            // id.
            if (!Panel.ControlPanelController.IsEdit && (ushort)keyData == 106)
            {
                if (Panel.Name == "PRO13")
                {
                    bool? blockstatus1 = false;

                    object blockstatus = Panel.ControlPanelController.GetCellValue("realizacja");
                    if (blockstatus is bool)
                        blockstatus1 = !(bool)blockstatus;
                    else
                        blockstatus1 = true;

                    string sql = null;
                    sql = "update mg_zam_obce_poz set realizacja=:realizacja where id=:id";

                    object idv = Panel.ControlPanelController.GetCellValue("id");

                    // The update and the refresh share one try block: a database error, or an id
                    // that is not a boxed long, is reported together with the statement text, and
                    // the parameters are cleared in every case before the command is disposed.
                    using (IDbCommand com = DbFactory.GetCommand(sql))
                    {
                        com.Parameters.Add(DbFactory.GetDataParameter("id", idv));

                        com.Parameters.Add(DbFactory.GetDataParameter("realizacja", blockstatus1));
                        try
                        {
                            com.ExecuteNonQuery();
                            Panel.ControlPanelController.Algor.GridRefresh(Panel.Name, (long)idv);
                        }
                        catch (System.Exception xxxx)
                        {
                            Eden.Src.Gui.Dialogs.Messages.ShowError(xxxx.Message, "Błąd przy wykonaniu " + sql, true);
                        }
                        finally
                        {
                            com.Parameters.Clear();

                        }
                    }
                    return true;
                }

                // PRO00SPW1 flips przepisz in the same way, in its own table.
                if (Panel.Name == "PRO00SPW1")
                {
                    bool? blockstatus1 = false;

                    object blockstatus = Panel.ControlPanelController.GetCellValue("przepisz");
                    if (blockstatus is bool)
                        blockstatus1 = !(bool)blockstatus;
                    else
                        blockstatus1 = true;

                    string sql = null;
                    if (Panel.Name == "PRO00SPW1")
                        sql = "update temppw_mg_velsavik_pozycje set przepisz =:przepisz where id=:id";

                    object idv = Panel.ControlPanelController.GetCellValue("id");

                    using (IDbCommand com = DbFactory.GetCommand(sql))
                    {
                        com.Parameters.Add(DbFactory.GetDataParameter("id", idv));

                        com.Parameters.Add(DbFactory.GetDataParameter("przepisz", blockstatus1));
                        try
                        {
                            com.ExecuteNonQuery();
                            Panel.ControlPanelController.Algor.GridRefresh(Panel.Name, (long)idv);
                        }
                        catch (System.Exception xxxx)
                        {
                            Eden.Src.Gui.Dialogs.Messages.ShowError(xxxx.Message, "Błąd przy wykonaniu " + sql, true);
                        }
                        finally
                        {
                            com.Parameters.Clear();

                        }
                    }
                    return true;

                }

                // OP03GZAM2 also flips przepisz, here in its own temporary table.
                if (Panel.Name == "OP03GZAM2")
                {
                    bool? blockstatus1 = false;

                    object blockstatus = Panel.ControlPanelController.GetCellValue("przepisz");
                    if (blockstatus is bool)
                        blockstatus1 = !(bool)blockstatus;
                    else
                        blockstatus1 = true;

                    string sql = null;
                    if (Panel.Name == "OP03GZAM2")
                        sql = "update temp_mg_zam_wlasne_poz set przepisz =:przepisz where id=:id";

                    object idv = Panel.ControlPanelController.GetCellValue("id");

                    using (IDbCommand com = DbFactory.GetCommand(sql))
                    {
                        com.Parameters.Add(DbFactory.GetDataParameter("id", idv));

                        com.Parameters.Add(DbFactory.GetDataParameter("przepisz", blockstatus1));
                        try
                        {
                            com.ExecuteNonQuery();
                            Panel.ControlPanelController.Algor.GridRefresh(Panel.Name, (long)idv);
                        }
                        catch (System.Exception xxxx)
                        {
                            Eden.Src.Gui.Dialogs.Messages.ShowError(xxxx.Message, "Błąd przy wykonaniu " + sql, true);
                        }
                        finally
                        {
                            com.Parameters.Clear();

                        }
                    }
                    return true;
                }
                // PACZKI2POZ flips bez_spawacza in the same way.
                if (Panel.Name == "PACZKI2POZ")
                {
                    bool? blockstatus1 = false;

                    object blockstatus = Panel.ControlPanelController.GetCellValue("bez_spawacza");
                    if (blockstatus is bool)
                        blockstatus1 = !(bool)blockstatus;
                    else
                        blockstatus1 = true;

                    string sql = null;
                    if (Panel.Name == "PACZKI2POZ")
                        sql = "update kraty.kr_paczki set bez_spawacza =:bez_spawacza where id=:id";

                    object idv = Panel.ControlPanelController.GetCellValue("id");

                    using (IDbCommand com = DbFactory.GetCommand(sql))
                    {
                        com.Parameters.Add(DbFactory.GetDataParameter("id", idv));

                        com.Parameters.Add(DbFactory.GetDataParameter("bez_spawacza", blockstatus1));
                        try
                        {
                            com.ExecuteNonQuery();
                            Panel.ControlPanelController.Algor.GridRefresh(Panel.Name, (long)idv);
                        }
                        catch (System.Exception xxxx)
                        {
                            Eden.Src.Gui.Dialogs.Messages.ShowError(xxxx.Message, "Błąd przy wykonaniu " + sql, true);
                        }
                        finally
                        {
                            com.Parameters.Clear();

                        }
                    }
                    return true;
                }

                // On the PRR order panels the flipped column is the current one, provided its data
                // type is boolean. Its name is written into the statement text itself, so it must
                // match the identifier pattern: a letter or underscore, then letters, digits, _ or
                // $. The table follows from the panel name, and a cell that is not a bool also
                // becomes true here.
                if (Panel.Name == "PRR01SPEC" || Panel.Name == "PRR02SPEC" || Panel.Name == "PRR01D" || Panel.Name == "PRR01SPECD" || Panel.Name == "PRR02D" ||
                    Panel.Name == "PRR02SPECD" || Panel.Name == "PRR07" || Panel.Name == "PRR01Z")
                {
                    int colIndex = this.CurrentCell.ColIndex;
                    if (colIndex > 0 && colIndex <= GridBoundColumns.Count)
                    {
                        string filedName = GridBoundColumns[colIndex - 1].MappingName;
                        if (Panel.PanelParams.Columns[filedName].DataType == "boolean" &&
                            System.Text.RegularExpressions.Regex.IsMatch(filedName, @"^[A-Za-z_][A-Za-z0-9_$]*$"))
                        {
                            bool? blockstatus1 = true;

                            object blockstatus = Panel.ControlPanelController.GetCellValue(filedName);
                            if (blockstatus is bool)
                                blockstatus1 = !(bool)blockstatus;

                            string sql = null;
                            if (Panel.Name == "PRR01SPEC")
                                sql = "update kraty.kro_zlec_spec set " + filedName + " =:b_mappingName where id=:id";
                            if (Panel.Name == "PRR02SPEC")
                                sql = "update kraty.kr_zlec_spec set " + filedName + " =:b_mappingName where id=:id";
                            if (Panel.Name == "PRR01D" || Panel.Name == "PRR01SPECD")
                                sql = "update kraty.kro_zlec_dodatki set " + filedName + " =:b_mappingName where id=:id";
                            if (Panel.Name == "PRR02D" || Panel.Name == "PRR02SPECD")
                                sql = "update kraty.kr_zlec_dodatki set " + filedName + " =:b_mappingName where id=:id";
                            if (Panel.Name == "PRR07" || Panel.Name == "PRR01Z")
                                sql = "update kraty.kro_zamowienia set " + filedName + " =:b_mappingName where id=:id";

                            object idv = Panel.ControlPanelController.GetCellValue("id");

                            using (IDbCommand com = DbFactory.GetCommand(sql))
                            {
                                com.Parameters.Add(DbFactory.GetDataParameter("id", idv));

                                com.Parameters.Add(DbFactory.GetDataParameter("b_mappingName", blockstatus1));
                                try
                                {
                                    com.ExecuteNonQuery();
                                    Panel.ControlPanelController.Algor.GridRefresh(Panel.Name, (long)idv);
                                }
                                catch (System.Exception xxxx)
                                {
                                    Eden.Src.Gui.Dialogs.Messages.ShowError(xxxx.Message, "Błąd przy wykonaniu " + sql, true);
                                }
                                finally
                                {
                                    com.Parameters.Clear();

                                }
                            }
                        }
                        return true;
                    }
                }

                // The OFERT panels flip druk; PRR01OFERT and PRR02OFERT each update their own
                // table.
                if (Panel.Name == "PRR01OFERT" || Panel.Name == "PRR02OFERT" || Panel.Name == "PRR07OFERT")
                {
                    bool? blockstatus1 = false;

                    object blockstatus = Panel.ControlPanelController.GetCellValue("druk");
                    if (blockstatus is bool)
                        blockstatus1 = !(bool)blockstatus;
                    else
                        blockstatus1 = true;

                    string sql = null;
                    if (Panel.Name == "PRR01OFERT")
                        sql = "update kraty.kro_zlec_ofer_t set druk =:druk where id=:id";
                    if (Panel.Name == "PRR02OFERT")
                        sql = "update kraty.kr_zlec_ofer_t set druk =:druk where id=:id";

                    object idv = Panel.ControlPanelController.GetCellValue("id");

                    using (IDbCommand com = DbFactory.GetCommand(sql))
                    {
                        com.Parameters.Add(DbFactory.GetDataParameter("id", idv));

                        com.Parameters.Add(DbFactory.GetDataParameter("druk", blockstatus1));
                        try
                        {
                            com.ExecuteNonQuery();
                            Panel.ControlPanelController.Algor.GridRefresh(Panel.Name, (long)idv);
                        }
                        catch (System.Exception xxxx)
                        {
                            Eden.Src.Gui.Dialogs.Messages.ShowError(xxxx.Message, "Błąd przy wykonaniu " + sql, true);
                        }
                        finally
                        {
                            com.Parameters.Clear();

                        }
                    }
                    return true;

                }

            }

            // Keys no case has claimed are swallowed while browsing unless their text form
            // contains ALT, in which case they go to the grid's base handling.
            if (!Panel.ControlPanelController.IsEdit)
                return !keyData.ToString().ToUpper().Contains("ALT") ? true : base.ProcessCmdKey(ref msg, keyData);
            else
            {
                // In edit mode, Backspace or Delete in a non-editable combo cell, and Delete in a
                // non-editable Kropki cell, clear the editor's text instead of going to the grid.
                if (keyData == Keys.Back || keyData == Keys.Delete)
                    if (this.CurrentCell.Renderer is MyGridComboBoxCellRenderer &&
                        ((IMyEdenGrid)this)[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].DropDownStyle != GridDropDownStyle.Editable)
                    {
                        this.CurrentCell.Renderer.ControlText = string.Empty;
                        return true;
                    }

                if (keyData == Keys.Delete && (this.CurrentCell.Renderer is MyGridKropkiCellRenderer) &&
                    ((IMyEdenGrid)this)[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].DropDownStyle != GridDropDownStyle.Editable)
                {
                    this.CurrentCell.Renderer.ControlText = string.Empty;
                    return true;
                }
            }


            // Every other edit-mode key gets the grid's standard handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The clipboard's text. Mono's Clipboard.GetText reads every format the clipboard's owner
        /// answers and takes what another program hands for a format this program once put there
        /// itself (System.String, after any copy) as a serialized object, which plain text is not:
        /// under Mono only the text is asked for (its X11 driver's read of one format).
        /// </summary>
        private static string ClipboardText()
        {
            // The XplatUI type is looked up by name in the Windows Forms assembly; where that
            // assembly has no such type, the stock Clipboard.GetText is used.
            Type xplatUI = typeof(Clipboard).Assembly.GetType("System.Windows.Forms.XplatUI");
            if (xplatUI == null)
                return Clipboard.GetText();
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            // ClipboardOpen returns a handle, ClipboardRetrieve is asked only for the Unicode text
            // format's id, with null as its third argument, and ClipboardClose releases the handle
            // before the result is returned.
            object handle = xplatUI.GetMethod("ClipboardOpen", flags).Invoke(null, new object[] { false });
            object text = xplatUI.GetMethod("ClipboardRetrieve", flags).Invoke(null, new[] { handle, DataFormats.GetFormat(DataFormats.UnicodeText).Id, null });
            xplatUI.GetMethod("ClipboardClose", flags).Invoke(null, new[] { handle });
            // A result that is not a string, null included, becomes an empty string, so the paste
            // case can call Replace and Contains on the value without a null check.
            return text as string ?? string.Empty;
        }
    }
}
