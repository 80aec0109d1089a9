/*
 * A drop-down list on a panel's toolbar, filled from an SQL select whose rows give k as display
 * text, v as value and optionally o. The constructor loads the list, works out an initial value
 * from CbInit and publishes it into the form's view under :Name, :Name_k and :Name_o. When the
 * builder reports completion the initial selection is applied, and the VarCtrl-dependent change
 * handlers are attached on the first showing. Later selection changes save the view again, set
 * algorithm variables, and either reload the panel or run an algorithm. MyValue returns the
 * initial value on its first read and the selection after that.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    /// <summary>
    /// MyToolStripComboBox
    /// </summary>
    public class MyToolStripComboBox : MyToolStripComboBoxPaint, IValueable
    {
        /// <summary>
        /// Owning panel: its form receives the view values and its controller runs the algorithms.
        /// Cleared on dispose.
        /// </summary>
        private MyControlPanel panel;

        public object InitialValue { get; }
        public string MappingName { get; }

        public DataTable DataTable {
            get { return ComboBox.DataSource as DataTable; }
        }

         /// <summary> Czy byla odczytana wartosc poczatkowa </summary>
        private bool initialValueAlreadyRead = false;
        /// <summary>
        /// Guards the one-time work in ComboBox_VisibleChanged, which can be reached both from
        /// VisibleChanged and from calls posted on ParentChanged.
        /// </summary>
        private bool shown;
        /// <summary>
        /// Display text matching the initial value; typed object so it can hold a table cell.
        /// </summary>
        private object initialText = "";
        /// <summary>
        /// Trimmed CbSelect, re-run by the parameterless ReloadData.
        /// </summary>
        private string select;
        /// <summary>
        /// Decides which change handlers are attached on first showing.
        /// </summary>
        private int varCtrl;
        private int varView;

        public MyToolStripComboBox(MyControlPanel panel, ColumnParams colPar) {
            this.panel = panel;
            MappingName = colPar.MappingName;

            AutoSize = false;
            Width = colPar.Width > 0 ? colPar.Width : LayoutHelper.ScaleWidth(120);
            // Odd VarCtrl values turn right-to-left on: 101 gives true, 2 and 102 give false.
            Righttoleft = colPar.VarCtrl % 2 == 1;
            Font = DalvofenPar.EdenFont;
            Overflow = ToolStripItemOverflow.Never;
            DropDownStyle = ComboBoxStyle.DropDownList;

            // Name is also the form view key, as in :Name, and the algorithm variable name.
            Name = panel.Name + "_" + colPar.MappingName;
            ComboBox.Name = Name;

            varCtrl = colPar.VarCtrl;
            varView = colPar.VarView;

            Visible = colPar.Enabled;
            
            select = colPar.CbSelect.Trim();

            #region Ustawienie datatype
            // A Mask of smallint, integer, bigint or text overwrites DataType. Only when DataType
            // is still null do mapping names containing rok, mc or ksiegi default to smallint.
            // colPar itself is changed.
            if (colPar.Mask != null)
            {
                if (colPar.Mask == "smallint" || colPar.Mask == "integer" || colPar.Mask == "bigint" || colPar.Mask == "text")
                {
                    colPar.DataType = colPar.Mask;
                }
            }

            if (colPar.DataType == null) {
                if (colPar.Mask == "smallint" || colPar.Mask == "integer" || colPar.Mask == "bigint") {
                    colPar.DataType = colPar.Mask;
                } else 
                if ((colPar.MappingName.Contains("rok") || colPar.MappingName.Contains("mc") || colPar.MappingName.Contains("ksiegi"))) {
                    colPar.DataType = "smallint";
                }
            }
            #endregion

            // The list is loaded before the initial value is worked out, because the text lookup
            // below reads the loaded table.
            ReloadData();

            SetPermissions();

            initialText = "";

            // CbInit must be non-null. A value starting with select, in any letter case, runs as a
            // scalar query after form substitutions. On failure the error is shown and
            // InitialValue stays null, so the first-row fallback below applies.
            if (colPar.CbInit.Trim().ToLower().StartsWith("select")) {
                var command = DbFactory.GetCommand(this.panel.MyForm.RegexReplace(colPar.CbInit));
                try {
                    InitialValue = command.ExecuteScalar();
                } catch(Exception e) {
                    Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + colPar.CbInit + "\n\n" + e.Message + "\n\n" + e.StackTrace, "Komunikat");
                }
                // Disposes the command once the query has run or its error has been shown.
                using (command) { }
            } else 
            if (colPar.CbInit.Trim().StartsWith(":")) {
                InitialValue = this.panel.MyForm.RegexReplace(colPar.CbInit);
            } else {
                InitialValue = colPar.CbInit.Trim();
            }

            #region ustawienie viewa
            // With no initial value, the three view keys are first reset to DBNull and then filled
            // from the first row of the bound view, if there is one. Example: a first row with v=5
            // and k=A gives :Name=5, :Name_k=A and InitialValue 5.
            if (InitialValue == null || string.IsNullOrEmpty(InitialValue.ToString()))
            {
                this.panel.MyForm.SaveView(":" + Name, DBNull.Value);
                this.panel.MyForm.SaveView(":" + Name + "_k", DBNull.Value);
                this.panel.MyForm.SaveView(":" + Name + "_o", DBNull.Value);

                if (ComboBox.DataSource is DataTable) {
                    var dataTable = ComboBox.DataSource as DataTable;
                    if (dataTable.DefaultView.Count > 0) {
                        this.panel.MyForm.SaveView(":" + Name, dataTable.DefaultView[0]["v"]);
                        this.panel.MyForm.SaveView(":" + Name + "_k", dataTable.DefaultView[0]["k"]);
                        InitialValue = dataTable.DefaultView[0]["v"];
                        initialText = dataTable.DefaultView[0]["k"];
                        if (DataTable.Columns.Contains("o")){
                            this.panel.MyForm.SaveView(":" + Name + "_o", dataTable.DefaultView[0]["o"]);
                        }
                    }
                }
            } else {
                #region Naprawa defaultowej wartości long (alg przesyła zawsze string jako mask - nie odróżnia inta od linni)
                long newLongValue = 0;
                // When DataType contains int, a parseable string such as 12 becomes the long 12;
                // otherwise the value is kept as it is.
                if (colPar.DataType != null && colPar.DataType.Contains("int") && long.TryParse(InitialValue.ToString(), out newLongValue)) {
                    InitialValue = newLongValue;
                }
                #endregion
                // Finds the display text by comparing the first column with the initial value as
                // strings and taking the second column; without a match initialText stays empty.
                foreach (DataRow row in dataTable.Rows) {
                    if (row.ItemArray[0].ToString() == InitialValue.ToString()) {
                        initialText = row.ItemArray[1].ToString();
                        break;
                    }
                }
                this.panel.MyForm.SaveView(":" + Name, InitialValue);
                this.panel.MyForm.SaveView(":" + Name + "_k", initialText);
            }
            #endregion

            // The handler removes itself, so the post-build setup runs once.
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;

            // Right-click diagnostics are wired only for admins.
            if (UserDataProvider.IsAdmin) MouseUp += MyToolStripComboBox_MouseUp;
        }

        /// <summary>
        /// Fills a fresh table from the stored select and binds k and v. The previous table is
        /// disposed only after a successful bind. Errors are shown, not thrown.
        /// </summary>
        public void ReloadData() {
            if (!String.IsNullOrEmpty(select)) {
                using (var command = DbFactory.GetCommand(panel.MyForm.RegexReplace(select)))
                using (DbDataAdapter dataAdapter = DbFactory.GetDataAdapter(command))
                {
                    DataTable oldtable = dataTable;
                    dataTable = new DataTable("ToolCombo_Kolumna_" + MappingName);

                    // The combo is hidden while refilling and shown again in finally, even when
                    // the fill fails.
                    Visible = false;

                    try {
                        dataAdapter.Fill(dataTable);
                        ComboBox.DisplayMember = "k";
                        ComboBox.ValueMember = "v";
                        ComboBox.DataSource = dataTable;
                            // Only a combo whose name contains KP05O_mc_kal gets its initial value
                            // selected right after binding.
                            if (InitialValue != null && !String.IsNullOrEmpty(InitialValue.ToString()) && Name.Contains("KP05O_mc_kal"))
                            {
                                ComboBox.SelectedValue = InitialValue;
                            }
                        if (oldtable != null) oldtable.Dispose();
                    } catch (Exception e) {
                        Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + select + "\n\n" + e.Message + "\n\n" + e.StackTrace, "Komunikat");
                    } finally {
                        Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same as ReloadData, but with a caller-given select used only for this call and not
        /// stored, and without hiding the combo.
        /// </summary>
        public void ReloadData(string select) {
            if (!string.IsNullOrEmpty(select)) {
                select = panel.MyForm.RegexReplace(select);
                using (var command = DbFactory.GetCommand(select))
                using (DbDataAdapter dataAdapter = DbFactory.GetDataAdapter(command))
                {
                    DataTable oldtable = dataTable;
                    dataTable = new DataTable("ToolCombo_Kolumna_" + MappingName);

                    try {
                        dataAdapter.Fill(dataTable);
                        ComboBox.DisplayMember = "k";
                        ComboBox.ValueMember = "v";
                        ComboBox.DataSource = dataTable;
                        if (InitialValue != null && !String.IsNullOrEmpty(InitialValue.ToString()) && Name.Contains("KP05O_mc_kal"))
                        {
                            ComboBox.SelectedValue = InitialValue;
                        }
                        if (oldtable != null) oldtable.Dispose();
                    } catch (Exception e) {
                        Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + select + "\n\n" + e.Message + "\n\n" + e.StackTrace, "Komunikat");
                    }
                }
            }
        }

        /// <summary>
        /// Stores the shown text under :Name_k and the selected value under :Name. The o column is
        /// read from the table row at the selected index, and skipped when nothing is selected
        /// (index -1).
        /// </summary>
        private void SaveView() {
            panel.MyForm.SaveView(":" + Name + "_k", ComboBox.Text);
            panel.MyForm.SaveView(":" + Name, ComboBox.SelectedValue);
            if (DataTable.Columns.Contains("o") && ComboBox.SelectedIndex >= 0) {
                panel.MyForm.Interview.SaveView(":" + Name + "_o", DataTable.Rows[ComboBox.SelectedIndex]["o"]);
            }
        }

        /// <summary>
        /// A right-click with a permission group set records the combo and returns early; without a
        /// group it shows the name, mapping and select. Every other path marks the initial value as
        /// read, so MyValue switches to the selection.
        /// </summary>
        private void MyToolStripComboBox_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw)){
                    PermissionsHelper.UprawnieniaAdd(Name, Text);
                    return;
                }else {
                    Messages.ShowMessage(Name + " -> " + MappingName + "\n" + select, "Komunikat");
                }
            }
            initialValueAlreadyRead = true;
        }
        
        private void ComboBox_VisibleChanged(object sender, EventArgs e) {
            // The handlers are attached only after the initial selection is set, so setting it
            // raises none of them. VarCtrl 2 attaches both handlers, Changed2 first; 101 and 102
            // attach only Changed2; any other value attaches only the reloading handler.
            if (ComboBox.Visible && !shown) {
                shown = true;
                ComboBox.VisibleChanged -= ComboBox_VisibleChanged;
                if (InitialValue != null && !String.IsNullOrEmpty(InitialValue.ToString())) {
                    ComboBox.SelectedValue = InitialValue;
                    ComboBox.Text = initialText.ToString();
                }
                switch (varCtrl) {
                    case 2:
                        SelectedIndexChanged += MyToolStripComboBox_SelectedIndexChanged2;
                        SelectedIndexChanged += MyToolStripComboBox_SelectedIndexChanged;
                        break;
                    case 101:
                        SelectedIndexChanged += MyToolStripComboBox_SelectedIndexChanged2;
                        break;
                    case 102:
                        SelectedIndexChanged += MyToolStripComboBox_SelectedIndexChanged2;
                        break;
                    default:
                        SelectedIndexChanged += MyToolStripComboBox_SelectedIndexChanged;
                        break;
                }
            }
        }
        private void GetInstance_DalvofenCompleted(object sender, EventArgs e) {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
            ComboBox.VisibleChanged += ComboBox_VisibleChanged;
            // Mono counts the combo visible before its strip takes it and raises no VisibleChanged when it shows:
            // it is shown once its strip has taken it (binding its list, which resets the selection).
            ComboBox.ParentChanged += (s, a) => ComboBox.Parent?.BeginInvoke(new EventHandler(ComboBox_VisibleChanged), ComboBox, EventArgs.Empty);
            // The initial selection is also set at completion, before any change handler is
            // attached.
            if (InitialValue != null && !String.IsNullOrEmpty(InitialValue.ToString())) {
                ComboBox.SelectedValue = InitialValue;
                ComboBox.Text = initialText.ToString();
            }
        }
        /// <summary>
        /// Marks the panel's combo as changed, saves the view, and sets the variables Name (the
        /// selected value) and Combo (this name). When ComboBoxHelper.ChangedBrother reports true
        /// the reload is skipped; otherwise the panel reloads and the grid takes focus.
        /// </summary>
        private void MyToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            panel.ComboChanged = true;
            SaveView();
            panel.ControlPanelController.Algor.DodajZmienna(Name, ComboBox.SelectedValue);
            panel.ControlPanelController.Algor.DodajZmienna("Combo", Name);
            if (ComboBoxHelper.ChangedBrother(panel, Name)){
                return;
            }            
            panel.ControlPanelController.ReloadData(false, true, false);
            panel.Grid?.Focus();
        }

        /// <summary>
        /// Same bookkeeping, but runs the Cv algorithm 7 for MappingName instead of reloading. The
        /// grid takes focus only for VarCtrl 101 and 102.
        /// </summary>
        private void MyToolStripComboBox_SelectedIndexChanged2(object sender, EventArgs e) {
            panel.ComboChanged = true;
            SaveView();
            panel.ControlPanelController.Algor.DodajZmienna(Name, ComboBox.SelectedValue);
            panel.ControlPanelController.Algor.DodajZmienna("Combo", Name);
            panel.ControlPanelController.RunAlgorCv(7, MappingName);
            if (varCtrl == 101 || varCtrl == 102) {
                panel.Grid?.Focus();
            }
        }

        /// <summary>
        /// Clears the component's event list, detaches the handlers, and disposes the bound table
        /// after unbinding it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                Events.Dispose();

                MouseUp -= MyToolStripComboBox_MouseUp;

                SelectedIndexChanged -= MyToolStripComboBox_SelectedIndexChanged;
                SelectedIndexChanged -= MyToolStripComboBox_SelectedIndexChanged2;

                if (ComboBox.DataSource != null){
                    var data = ComboBox.DataSource as DataTable;
                    ComboBox.DataSource = null;
                    data.Dispose();
                }

                

                panel = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The first read returns InitialValue and sets the flag. Later reads return the selected
        /// value, falling back to InitialValue when nothing is selected. Example: with InitialValue
        /// 5 and selection 7, the first read gives 5 and the next gives 7.
        /// </summary>
        public override object MyValue {
            get { 
                if (initialValueAlreadyRead) {
                    return ComboBox.SelectedValue ?? InitialValue;;
                }
                initialValueAlreadyRead = true;
                return InitialValue;
            }
        }
        #region IValueable
        object IValueable.Value {
            get {
                // The current selection wins; only when it is null does MyValue decide, and that
                // call may itself set the read flag.
                object value = ComboBox.SelectedValue;
                return value ?? MyValue;
            }
            set {
                ;
            }
        }
        #endregion
    }
}
