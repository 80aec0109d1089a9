/*
 * Builds a toolbar drop-down list from a configured SQL query and publishes the chosen value to
 * the owning form and to its panel's Algor. The rows bind through column k for the text and column
 * v for the value. The constructor loads the rows and works out a starting value, then waits for
 * the builder's completion event before publishing that value and hooking visibility. As a result,
 * the starting value is selected the first time the combo becomes visible. Each later selection
 * change saves the text and value into the form's view under :Name_k and :Name, feeds the Algor
 * and runs the click action.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Eden.Src.AlgorEngine;
using QualaTro.Algor;
using Eden.Src.Sql;
using System.Data;
using Eden.Src.Utils;
using System.Data.Common;
using System.Data.SQLite;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    /// <summary>
    /// Keeps two views of its value: initialValue until the first selection change sets picked, and
    /// the combo's SelectedValue from then on. The base class draws the rows and applies permission
    /// filters to the shared dataTable.
    /// </summary>
    public class MyToolCombo : MyToolStripComboBoxPaint, IEdenControl, IEdenClickable, IValueable
    {
        public ControlParams ControlParams { get; }
        /// <summary>
        /// Order matters here: the rows are loaded and bound before SetPermissions, so its row
        /// filter applies to the table, and the starting value is read from the filtered view
        /// afterwards. A failing query is shown as an error and leaves the combo empty instead of
        /// throwing out of the constructor.
        /// </summary>
        public MyToolCombo(ControlParams par, IEdenControl parent)
        {
            ControlParams = par;
            Overflow = ToolStripItemOverflow.Never;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // A configured width above 50 pixels fixes the size; 50 or less (for example 40) keeps
            // AutoSize, so the item sizes itself.
            if (par.Width > 50)
            {
                AutoSize = false;
                Width = (int)(par.Width);
            }
            Name = par.ObjectName;
            // A parameter set's name is typed in its list (MySelectionGrid.DodajRaportParam_Click saves it).
            if (Name == "CBRAPORTPARAM")
                this.DropDownStyle = ComboBoxStyle.DropDown;
            select = par.CbSelect;
            // The query text goes through the form's RegexReplace before it runs. It must return
            // columns named k and v for the binding below.
            using (IDbCommand cmd = DbFactory.GetCommand(parent.MyForm.RegexReplace(par.CbSelect)))
            using (DbDataAdapter adapter = DbFactory.GetDataAdapter(cmd))
            {
                dataTable = new DataTable("ToolCombo_Raportowe");
                try
                {
                    adapter.Fill(dataTable);
                    this.ComboBox.DisplayMember = "k";
                    this.ComboBox.ValueMember = "v";
                    this.ComboBox.DataSource = dataTable;

                    // For the report list, the first row's first column is parsed as a whole
                    // number and written to the form's Interview under :CBRAPORT, replacing any
                    // earlier entry; an empty result writes 0. A first column that does not parse
                    // throws and lands in the catch below.
                    if (Name == "CBRAPORT")
                    {
                        if (dataTable.Rows.Count > 0)
                        {
                            Int64 cbRaport = Int64.Parse(dataTable.Rows[0][0].ToString());
                            if (parent.MyForm.Interview.ContainsKey(":CBRAPORT"))
                            {
                                parent.MyForm.Interview[":CBRAPORT"] = cbRaport;
                            }
                            else
                            {
                                parent.MyForm.Interview.Add(":CBRAPORT", cbRaport);
                            }
                        }
                        else
                        {
                            if (parent.MyForm.Interview.ContainsKey(":CBRAPORT"))
                            {
                                parent.MyForm.Interview[":CBRAPORT"] = 0;
                            }
                            else
                            {
                                parent.MyForm.Interview.Add(":CBRAPORT", 0);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + par.CbSelect + "\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Komunikat", true);
                }

            }
            // Runs after the table is bound, so a permission row filter narrows the DefaultView
            // that both the starting value and the drawn rows are taken from.
            this.SetPermissions();
            ClickFun = par.Click;
            this.SelectedIndexChanged += MyToolCombo_SelectedIndexChanged;
            // The list is read anew each time it opens, so it offers the rows other panels added since.
            this.DropDown += (s, e) => ReloadData();
            this.KeyDown += new KeyEventHandler(MyToolCombo_KeyDown);
            ClickPar = par.ClickPar;
            this.SetVarCtrl(par.VarCtrl);
            this.SetVarView(par.VarView);
            this.Font = DalvofenPar.EdenFont;
            this.Enter += new System.EventHandler(MyToolCombo_Enter);
            // The nearest enclosing panel, control and split container are looked up once here and
            // cached in the read-only properties. Any that is not found stays null, which the
            // selection handler checks for the panel.
            Control parentControl = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
            if (parentControl is MyControlPanel)
                this.MyControlPanel = parentControl as MyControlPanel;
            parentControl = DalvofenBuilder.FindTopControl(parent, typeof(MyControl));
            if (parentControl is MyControl)
                this.MyControl = parentControl as MyControl;
            parentControl = DalvofenBuilder.FindTopControl(parent, typeof(MySplitContainer));
            if (parentControl is MySplitContainer)
                this.MySplitContainer = parentControl as MySplitContainer;

            // Only administrators get the right-click handler that records or shows this combo's
            // configuration.
            if (UserDataProvider.IsAdmin)
                this.MouseUp += new MouseEventHandler(MyToolCombo_MouseUp);
            // The starting value comes from one of two places. For CBKSIEGI, or when ClickPar
            // contains the uppercase text SELECT, ClickPar is run as a scalar query and its result
            // (null for a database NULL) serves as both value and text. Otherwise the first
            // visible row's v and k are used. With no rows and no query, both stay null.
            if (Name == "CBKSIEGI" || ClickPar.Contains("SELECT"))
            {
                using (IDbCommand cmd = DbFactory.GetCommand(parent.MyForm.RegexReplace(par.ClickPar)))
                {
                    try
                    {
                        initialValue = cmd.ExecuteScalar();
                        if (initialValue == System.DBNull.Value)
                            initialValue = null;
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + par.CbSelect + "\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Komunikat", true);
                    }
                }
                initialText = initialValue;
            }
            else if ((ComboBox.DataSource as DataTable)?.DefaultView.Count > 0)
            {
                initialValue = (ComboBox.DataSource as DataTable).DefaultView[0]["v"];
                initialText = (ComboBox.DataSource as DataTable).DefaultView[0]["k"];
            }

            // Publishing the starting value is deferred to the builder's DalvofenCompleted event,
            // which GetInstance_DalvofenCompleted handles once.
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
        }
        /// <summary>
        /// Starting value; MyValue returns it until picked is set.
        /// </summary>
        private object initialValue;
        private object initialText;
        /// <summary>
        /// Query text before replacement, kept so ReloadData can run RegexReplace again with the
        /// form's current values.
        /// </summary>
        private string select;
        /// <summary>
        /// Set by the first selection change and never cleared; it switches MyValue to the live
        /// selection.
        /// </summary>
        private bool picked;
        /// <summary>
        /// Reruns the stored query and rebinds the combo to the new rows; it does nothing when no
        /// query was configured. The selection handler is detached for the rebind, so changing the
        /// data source neither publishes a value nor runs click actions. It is reattached in
        /// finally even when the query fails.
        /// </summary>
        public void ReloadData()
        {
            if (!String.IsNullOrEmpty(select))
            {
                // A report window's list (OpenRep) lists the reports of the panel that opened it, not the form's last window's (:CBRAP).
                if (Name == "CBRAPORT" && MyControl?.GrandPanel is MyControlPanel reportsPanel)
                    this.MyForm.SaveView(":CBRAP", "'" + reportsPanel.Name + "'");
                string sql = this.MyForm.RegexReplace(select);

                using (IDbCommand cmd = DbFactory.GetCommand(sql))
                using (DbDataAdapter adapter = DbFactory.GetDataAdapter(cmd))
                {
                    // The old table is kept only so it can be disposed once the combo is bound to
                    // the new one.
                    DataTable oldDataTable = dataTable;
                    dataTable = new DataTable("ToolCombo");
                    try
                    {
                        this.SelectedIndexChanged -= MyToolCombo_SelectedIndexChanged;
                        // The text is read before the rebind, which resets the selection, and then
                        // restored. If that text is no longer in the new rows, nothing is
                        // selected; an empty text (nothing was selected) leaves nothing selected,
                        // so the user's pick of the row the rebind showed first is published.
                        string text = this.Text;
                        adapter.Fill(dataTable);
                        // dataTable now points at the new table, so the permission row filter is
                        // applied to it before binding.
                        this.SetPermissions();
                        this.ComboBox.DataSource = dataTable;
                        oldDataTable.Dispose();
                        if (!String.IsNullOrEmpty(text))
                            this.Text = text;
                        else
                            SelectedIndex = -1;
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + sql + "\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Komunikat", true);
                    }
                    finally
                    {
                        this.SelectedIndexChanged += MyToolCombo_SelectedIndexChanged;
                    }
                }
            }

        }
        /// <summary>
        /// The starting value worked out in the constructor until the selection changes (the user
        /// picks), the live selection from then on, whichever read comes first.
        /// </summary>
        public override object MyValue
        {
            get
            {
                return picked ? ComboBox.SelectedValue : initialValue;
            }
        }

        public string ClickFun { get; }
        public string ClickPar { get; }

        /// <summary>
        /// While the list is closed, every key press is marked handled, so the key is not passed on
        /// for further processing.
        /// </summary>
        private void MyToolCombo_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.DroppedDown)
                e.Handled = true;
        }

        /// <summary>
        /// Hooked only after the builder finishes, and unhooks itself the first time the combo
        /// becomes visible, so the starting value is applied once. CBHR06OKRES instead selects the
        /// middle row: 7 items give index 3, and 6 items also give index 3. The text is cleared at
        /// the end.
        /// </summary>
        private void MyToolCombo_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                ComboBox.VisibleChanged -= MyToolCombo_VisibleChanged;
                if (initialValue != null)
                    ComboBox.SelectedValue = initialValue;
                if (Name == "CBHR06OKRES")
                    ComboBox.SelectedIndex = (int)Math.Truncate((decimal)ComboBox.Items.Count / 2);
                ComboBox.Text = "";
            }
        }

        /// <summary>
        /// Runs on every selection change after the constructor, except during ReloadData's rebind.
        /// In order, it marks the value as picked and saves the text and value into the form's
        /// view. It then gives the panel's Algor the value under this combo's name and this name
        /// under Combo, calls RunAlgorAv with 13 and returns focus to the panel's grid. Finally it
        /// runs the configured click action.
        /// </summary>
        private void MyToolCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            picked = true;
            this.MyForm.SaveView(":" + Name + "_k", ComboBox.Text);
            this.MyForm.SaveView(":" + Name, ComboBox.SelectedValue);
            if (MyControlPanel != null && MyControlPanel.ControlPanelController.Algor != null)
            {
                this.MyControlPanel.ControlPanelController.Algor.DodajZmienna(this.Name, this.ComboBox.SelectedValue);
                this.MyControlPanel.ControlPanelController.Algor.DodajZmienna("Combo", this.Name);
                this.MyControlPanel.ControlPanelController.RunAlgorAv(13);
                if (MyControlPanel.Grid != null)
                    MyControlPanel.SetGridFocus(false);
            }
            if (!string.IsNullOrEmpty(ClickFun))
                EdenControlsEventMethods.EdenControl_Click(this, e);
            // For three named panels the shown text is also copied to the clipboard; an empty text
            // is skipped.
            if (MyControlPanel != null && MyControlPanel.Name == "PRO00P" && !String.IsNullOrEmpty(this.ComboBox.Text))
                Clipboard.SetText(this.ComboBox.Text);
            if (MyControlPanel != null && MyControlPanel.Name == "PRO02" && !String.IsNullOrEmpty(this.ComboBox.Text))
                Clipboard.SetText(this.ComboBox.Text);
            if (MyControlPanel != null && MyControlPanel.Name == "HR11WORD" && !String.IsNullOrEmpty(this.ComboBox.Text))
                Clipboard.SetText(this.ComboBox.Text);

            // Picking a report reloads the sibling CBRAPORTPARAM list on the same toolbar with the
            // current user's saved parameter sets for that report, after RegexReplace on the
            // query. Each set name appears once, with its lowest id as the value.
            if ((sender as ToolStripComboBox).Name == "CBRAPORT")
            {
                System.Windows.Forms.ToolStrip ts = (sender as ToolStripComboBox).GetCurrentParent();
                if (ts.Items["CBRAPORTPARAM"] != null)
                {
                    ToolStripComboBox stripComboBox = ts.Items["CBRAPORTPARAM"] as ToolStripComboBox;
                    string sql = " select min(id) as v, param_sel_nazwa as k  from  iksys.raporty_param where :true_false and  id_users=:id_users and id_raport=:CBRAPORT group by param_sel_nazwa, id_users, id_raport order by param_sel_nazwa";
                    using (IDbCommand cmd = DbFactory.GetCommand(this.MyForm.RegexReplace(sql)))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("true_false", true));
                        using (DbDataAdapter adapter = DbFactory.GetDataAdapter(cmd))
                        {
                            DataTable data = new DataTable("Combo_Raport_Param");
                            try
                            {
                                adapter.Fill(data);
                                stripComboBox.ComboBox.DisplayMember = "k";
                                stripComboBox.ComboBox.ValueMember = "v";
                                stripComboBox.Visible = false;
                                stripComboBox.ComboBox.DataSource = data;
                                // No set is applied until one is picked, the first one too.
                                stripComboBox.ComboBox.SelectedIndex = -1;
                                stripComboBox.Visible = true;
                            }
                            catch (Exception ex)
                            {
                                Messages.ShowError("Błąd w paleniu zapytania do ToolStripComba\n" + sql + "\n\n" + ex.Message + "\n\n" + ex.StackTrace, "Komunikat", true);
                            }
                        }
                    }
                }
            }
            // Picking a parameter set moves focus to the form's selection grid, when the form has
            // one.
            if ((sender as ToolStripComboBox).Name == "CBRAPORTPARAM")
            {
                Control control = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(this, typeof(MyForm)), "SelectionGrid");
                if (control is MySelectionGrid)
                    (control as MySelectionGrid).Focus();
            }
        }
        /// <summary>
        /// Runs once: it unsubscribes itself and hooks the first-visibility handler. It then
        /// publishes the starting text and value under :Name_k and :Name (null when nothing was
        /// found). If the panel has an Algor, it also gives the Algor the starting value under this
        /// combo's name.
        /// </summary>
        private void GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
            ComboBox.VisibleChanged += MyToolCombo_VisibleChanged;

            this.MyForm.SaveView(":" + Name + "_k", initialText);
            this.MyForm.SaveView(":" + Name, initialValue);
            if (this.MyControlPanel != null && this.MyControlPanel.ControlPanelController.Algor != null)
            {
                this.MyControlPanel.ControlPanelController.Algor.DodajZmienna(this.Name, initialValue);
            }
        }
        /// <summary>
        /// Looked up from the item's position on every read instead of being cached, unlike the
        /// three ancestor properties below.
        /// </summary>
        public MyForm MyForm
        {
            get
            {
                return DalvofenBuilder.FindForm(this);
            }
        }
        public MyControl MyControl { get; }
        public MyControlPanel MyControlPanel { get; }
        public MySplitContainer MySplitContainer { get; }


        /// <summary>
        /// Right-click for administrators: with a permission group selected, it records this combo
        /// under that group; otherwise it shows the name, click function and click parameters.
        /// </summary>
        private void MyToolCombo_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw))
                    PermissionsHelper.UprawnieniaAdd(this.Name, this.Text);
                else
                    Messages.ShowMessage(this.Name + " -> " + ClickFun + " -> " + ClickPar, "Komunikat", MessageBoxButtons.OK, 0, 0);
            }
        }

        /// <summary>
        /// When the combo shows the wait cursor, entering it toggles Enabled off and back on.
        /// </summary>
        private void MyToolCombo_Enter(object sender, EventArgs e)
        {
            if (ComboBox.Cursor.Equals(Cursors.WaitCursor))
            {
                this.Enabled = false;
                this.Enabled = true;
            }
        }

        /// <summary>
        /// VarView 1 aligns the item to the right end of the toolbar; any other value keeps the
        /// default.
        /// </summary>
        private void SetVarView(short p)
        {
            if (p == 1)
                Alignment = ToolStripItemAlignment.Right;
        }

        private void SetVarCtrl(short p)
        {

        }

        object IValueable.Value
        {
            get
            {
                // Nothing preselected at the start or selected now (an empty list) reads as empty.
                return Convert.ToString(this.MyValue);
            }
            set
            {
            }
        }

        /// <summary>
        /// A combo takes no children; a call only shows a message box.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            Messages.ShowMessage("Blad", "Komunikat", MessageBoxButtons.OK, 0, 0);
        }

        /// <summary>
        /// Explicit IEdenControl members pass straight through to the ToolStripItem's own Name and
        /// Visible.
        /// </summary>
        string IEdenControl.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
    }
}
